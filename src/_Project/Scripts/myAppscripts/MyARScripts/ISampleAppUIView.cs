/// <summary>
/// Contract for a UI view that can be loaded, unloaded and updated from a single true/false flag.
/// </summary>
public interface ISampleAppUIView
{
    #region PROPERTIES
    #endregion PROPERTIES
    #region PUBLIC_METHODS
    void LoadView();
    void UnLoadView();
    void UpdateUI(bool tf);
    #endregion PUBLIC_METHODS
    #region GENERAL_METHODS
    #endregion GENERAL_METHODS
}
