namespace MySkin
{
    /// <summary>
    /// The look-and-feel choice (SkinInit.txt: style number, skin name) applied to the forms.
    /// </summary>
    public static class LookAndFeelMenu
    {
        /// <summary>
        /// Makes the skins known before a form takes one. The forms here draw with Windows Forms
        /// colours, so every skin name is accepted as it is and there is nothing to load.
        /// </summary>
        public static void RegisterSkin()
        {
        }
    }
}
