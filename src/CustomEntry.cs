/*
 * Entry subclass with no added members, giving a separate Entry type.
 */
using Xamarin.Forms;

namespace ShiftingApp
{
    public class CustomEntry : Entry { }
}
