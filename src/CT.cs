/*
 * Holds the window's texts, each with an English default, shared through the one Current instance
 * that BaseConfig creates.
 */
namespace Obsalin
{
    using Sunny.UI;

    /// <summary>
    /// The window's texts.
    /// </summary>
    public class CT : BaseConfig<CT>
    {
        public string Start { get; set; } = "Start";

        public string Stop { get; set; } = "Stop";

        public string Starting { get; set; } = "Starting";

        public string SelectListBeforeStart { get; set; } = "Select a list to save to before starting";
    }
}
