// The ribbon's images: the art is missing from the first commit, so each one is a blank
// placeholder image of the ribbon's size.
namespace IxvoDex.Properties
{
    /// <summary>
    /// Every property returns Placeholder() and none caches the result, so each read allocates a
    /// new Bitmap that the caller owns and can dispose without affecting any other read.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// All sixteen properties share this one method, so a change of size or format here changes
        /// every ribbon image at once; new Bitmap(32, 32) uses the default 32-bit ARGB pixel
        /// format.
        /// </summary>
        private static System.Drawing.Bitmap Placeholder()
        {
            return new System.Drawing.Bitmap(32, 32);
        }

        internal static System.Drawing.Bitmap ZALNORO
        {
            // Two reads return two distinct objects, so code that compares these images by
            // reference never finds them equal.
            get { return Placeholder(); }
        }

        internal static System.Drawing.Bitmap clientSingle
        {
            get { return Placeholder(); }
        }

        internal static System.Drawing.Bitmap clientPartner
        {
            get { return Placeholder(); }
        }

        internal static System.Drawing.Bitmap insertElement
        {
            get { return Placeholder(); }
        }

        internal static System.Drawing.Bitmap insertAddress
        {
            get { return Placeholder(); }
        }

        internal static System.Drawing.Bitmap insertControlElement
        {
            get { return Placeholder(); }
        }

        internal static System.Drawing.Bitmap sumList
        {
            get { return Placeholder(); }
        }

        internal static System.Drawing.Bitmap highlight
        {
            get { return Placeholder(); }
        }

        internal static System.Drawing.Bitmap unhighlight
        {
            get { return Placeholder(); }
        }

        internal static System.Drawing.Bitmap findNext
        {
            get { return Placeholder(); }
        }

        internal static System.Drawing.Bitmap findPrevious
        {
            get { return Placeholder(); }
        }

        internal static System.Drawing.Bitmap findMatch
        {
            get { return Placeholder(); }
        }

        internal static System.Drawing.Bitmap colourSelect
        {
            get { return Placeholder(); }
        }

        internal static System.Drawing.Bitmap reloadData
        {
            get { return Placeholder(); }
        }

        internal static System.Drawing.Bitmap debug
        {
            // Like the others, this builds a fresh image on each read, so a caller that reads it
            // often creates as many bitmaps as reads.
            get { return Placeholder(); }
        }

        internal static System.Drawing.Bitmap client
        {
            get { return Placeholder(); }
        }
    }
}
