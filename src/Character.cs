using Xamarin.Forms;

namespace ShiftingApp
{
    public class Character
    {
        public string Name { set; get; }
        public Xamarin.Forms.Image Image { get; set; }
        private System.IO.MemoryStream stream { get; set; }
        public Xamarin.Forms.ImageSource source { get; set; }
        public string description { get; set; }
        public Character(string name, Image image)
        {
            this.Name = name;
            this.Image = image;
            // Copies the control's source once here; if the control's Source changes later, source
            // keeps the old one.
            this.source = image.Source;
        }
        public Character()
        {

        }
        public Character(string name, ImageSource imageSource)
        {
            this.Name = name;
            this.source = imageSource;
        }
        public Character(string name, System.IO.MemoryStream stream)
        {
            this.Name = name;
            this.stream = stream;
            // FromStream may call this factory each time the picture is shown, so it hands out a
            // fresh copy of the bytes every time; reusing one stream would leave its position at
            // the end after the first read. Without a picked image there is no source.
            this.source = stream == null ? null : ImageSource.FromStream(() => { return new System.IO.MemoryStream(stream.ToArray()); });
        }
    }
}
