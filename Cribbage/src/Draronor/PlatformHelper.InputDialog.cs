namespace Draronor
{
    public partial class PlatformHelper
    {
        /// <summary>
        /// A new text prompt, hidden until its Show.
        /// </summary>
        public InputDialog CreateInputDialog()
        {
            return new InputDialog(DraronorGame.Instance);
        }
    }
}
