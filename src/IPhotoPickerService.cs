using System.IO;
using System.Threading.Tasks;

namespace ShiftingApp
{
    /// <summary>
    /// Picks an image from the phone's library; the phone project implements it. A cancel gives
    /// null.
    /// </summary>
    public interface IPhotoPickerService
    {
        Task<Stream> GetImageStreamAsync();
    }
}
