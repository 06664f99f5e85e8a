namespace ShiftingApp
{
    /// <summary>
    /// A short message on the screen; the phone project implements it.
    /// </summary>
    public interface IMessage
    {
        void ShortAlert(string message);
    }
}
