namespace Lanrera.Speech
{
    /// <summary>
    /// A voice a synthesizer can speak with.
    /// </summary>
    public interface IVoice
    {
    }
}
