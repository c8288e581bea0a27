using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;

namespace SiteTech.Utilities {

    /// <summary>
    /// Utility methods for converting and manipulating .NET 
    /// drawing Size and .NET drawing Image objects.
    /// </summary>
    public static class Drawing {
        /// <summary>
        /// Evaluates a collection of sizes and returns the maximum of each
        /// dimension from the collection.
        /// </summary>
        /// <param name="size">
        /// The this/.Me size to compare.
        /// </param>
        /// <param name="sizes">
        /// An optional list of sizes.
        /// </param>
        /// <returns>
        /// A new size object where each dimension is the maximum of all 
        /// sizes passed in.
        /// </returns>
        public static System.Drawing.Size Max(this System.Drawing.Size size, 
          params System.Drawing.Size[] sizes) {

            var maxWidth = int.MinValue;
            var maxHeight = int.MinValue;

            if(sizes != null && sizes.Length > 0) {
                // Max of an empty array throws; passing no sizes yields an empty params array, not
                // null.
                maxWidth = sizes.Max(sz => sz.Width);
                maxHeight = sizes.Max(sz => sz.Height);
            }

            // Math.Max against the seed value returns the receiver's own dimension when no list is
            // given.
            return new System.Drawing.Size(Math.Max(size.Width, maxWidth),
                                           Math.Max(size.Height, maxHeight));
        }


        /// <summary>
        /// Evaluates a collection of sizes and returns the minimum of each
        /// dimension from the collection.
        /// </summary>
        /// <param name="size">
        /// The this/.Me size to compare.
        /// </param>
        /// <param name="sizes">
        /// An optional list of sizes.
        /// </param>
        /// <returns>
        /// A new size object where each dimension is the minimum of all 
        /// sizes passed in.
        /// </returns>
        public static System.Drawing.Size Min(this System.Drawing.Size size,
          params System.Drawing.Size[] sizes) {

            var minWidth = int.MaxValue;
            var minHeight = int.MaxValue;

            if(sizes != null && sizes.Length > 0) {
                // As with Max, an empty params array is skipped so the result falls back to the
                // receiver.
                minWidth = sizes.Min(sz => sz.Width);
                minHeight = sizes.Min(sz => sz.Height);
            }

            return new System.Drawing.Size(Math.Min(size.Width, minWidth),
                                           Math.Min(size.Height, minHeight));
        }


        /// <summary>
        /// Returns a new size object containing the absolute value of each
        /// dimension in the this/.Me size object.
        /// </summary>
        /// <param name="size">
        /// The this/.Me size object.
        /// </param>
        public static System.Drawing.Size Abs(this System.Drawing.Size size) {
            // Math.Abs throws OverflowException for int.MinValue.
            return new System.Drawing.Size(Math.Abs(size.Width), Math.Abs(size.Height));
        }


        /// <summary>
        /// Determines if the dimensions of the this/.Me size object are
        /// normal or not.
        /// </summary>
        /// <param name="size">
        /// The this/.Me size object to test.
        /// </param>
        /// <returns>
        /// True if neither dimension is negative.  Returns false otherwise.
        /// </returns>
        public static bool IsNormal(this System.Drawing.Size size) {
            return ((size.Width >= 0) && (size.Height >= 0));
        }


        /// <summary>
        /// Resizes an image.
        /// </summary>
        /// <param name="image">
        /// The this/.Me image object to resize.
        /// </param>
        /// <param name="width">
        /// The new image width.
        /// </param>
        /// <param name="height">
        /// The new image height.
        /// </param>
        /// <param name="preserveAspectRatio">
        /// True to fit the image within /width/ and /height/ while preserving the image
        /// aspect ratio.
        /// </param>
        /// <returns>
        /// A new image object that is the source image resized with the given /width/
        /// and /height/.  If either /width/ or /height/ is 0, a null reference will
        /// be returned.  If the /image/ object is null, a null reference will be
        /// returned.
        /// </returns>
        /// <remarks>
        /// <para>
        /// If this/.Me image is resized to a height or width that would require one
        /// to be less than 1, the resulting dimension will be set to 1.
        /// </para>
        /// <para>
        /// Negative coordinates will mirror the image about the axis and the absolute
        /// magnitudes of /width/ and /height/ will imply the on-screen position.
        /// </para>
        /// </remarks>
        public static Bitmap Resize(this Image image, int width, int height, bool preserveAspectRatio) {
            Bitmap destImage = null;

            // A zero dimension is treated as a no-op and returns null rather than an empty bitmap.
            if(image != null && width != 0 && height != 0) {
                var origWidth = (double)width;
                var origHeight = (double)height;
                var mirrorHoriz = false;
                var mirrorVert = false;

                // GDI falls apart w/ negative numbers.  We'll calc the
                // correct sizes using absolute value and mirror them back.
                if(origWidth < 0d) {
                    mirrorHoriz = true;
                    origWidth = -origWidth;
                }
                if(origHeight < 0d) {
                    mirrorVert = true;
                    origHeight = -origHeight;
                }

                // Preserve the original aspect ratio?
                if(preserveAspectRatio) {
                    var imageWidth = (double)image.Width;
                    var imageHeight = (double)image.Height;

                    // Figure out whether to base the new height/width
                    // on the requested width or height, preserving the
                    // original aspect ratio.
                    var ratio = Math.Min(origWidth / imageWidth, origHeight / imageHeight);

                    origWidth = imageWidth * ratio;
                    origHeight = imageHeight * ratio;
                }

                // Allocate a new image of the right size.
                destImage = new Bitmap(Math.Max(1, (int)origWidth), Math.Max(1, (int)origHeight),
                  (image.PixelFormat & PixelFormat.Indexed) != 0 ? PixelFormat.Format32bppArgb : image.PixelFormat);

                // Get a graphics object for the new image and use it
                // to draw the source image into the new image.
                using(var gfx = Graphics.FromImage(destImage)) {
                    // The high-quality bicubic mode is set before drawing so it applies to the
                    // scaled copy.
                    gfx.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    gfx.DrawImage(image, 0, 0, destImage.Width, destImage.Height);
                }

                // Mirror the image it any axes are negative.
                if(mirrorHoriz && mirrorVert) {
                    // A 180-degree rotation equals mirroring on both axes at once.
                    destImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                }
                else if(mirrorHoriz) {
                    destImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                }
                else if(mirrorVert) {
                    // Rotating 180 degrees and then flipping X leaves a vertical flip alone.
                    destImage.RotateFlip(RotateFlipType.Rotate180FlipX);
                }
            }

            return destImage;
        }


        /// <summary>
        /// Resizes an image.
        /// </summary>
        /// <param name="image">
        /// The this/.Me image object to resize.
        /// </param>
        /// <param name="size">
        /// The new image dimensions.
        /// </param>
        /// <param name="preserveAspectRatio">
        /// True to preserve the original image aspect ratio or false to resize to the provided
        /// /size/.
        /// </param>
        /// <returns>
        /// A new image object that is the source image resized with the given /width/
        /// and /height/.  If any dimension of /size/ is 0, a null reference will
        /// be returned.  If the /image/ object is null, a null reference will be
        /// returned.
        /// </returns>
        /// <remarks>
        /// <para>
        /// If this/.Me image is resized to a height or width that would require one
        /// to be less than 1, the resulting dimension will be set to 1.
        /// </para>
        /// <para>
        /// Negative coordinates will mirror the image about the axis and the absolute
        /// magnitudes of /width/ and /height/ will imply the on-screen position.
        /// </para>
        /// </remarks>
        public static Bitmap Resize(this Image image, Size size, bool preserveAspectRatio) {
            return Resize(image, size.Width, size.Height, preserveAspectRatio);
        }


        /// <summary>
        /// Returns a true if the /alignment/ controls placement along the top of its container.
        /// </summary>
        /// <param name="alignment">
        /// The alignment of the object being placed within its container.
        /// </param>
        /// <returns>
        /// True if the passed in content alignment causes the object to be placed along
        /// the top of its container.  False if not.
        /// </returns>
        public static bool IsTop(this ContentAlignment alignment) {
            return ((alignment == ContentAlignment.TopLeft) ||
                    (alignment == ContentAlignment.TopCenter) ||
                    (alignment == ContentAlignment.TopRight));
        }


        /// <summary>
        /// Returns a true if the /alignment/ controls placement along the middle of its container.
        /// </summary>
        /// <param name="alignment">
        /// The alignment of the object being placed within its container.
        /// </param>
        /// <returns>
        /// True if the passed in content alignment causes the object to be placed along
        /// the middle of its container.  False if not.
        /// </returns>
        public static bool IsMiddle(this ContentAlignment alignment) {
            return ((alignment == ContentAlignment.MiddleLeft) ||
                    (alignment == ContentAlignment.MiddleCenter) ||
                    (alignment == ContentAlignment.MiddleRight));
        }


        /// <summary>
        /// Returns a true if the /alignment/ controls placement along the bottom of its container.
        /// </summary>
        /// <param name="alignment">
        /// The alignment of the object being placed within its container.
        /// </param>
        /// <returns>
        /// True if the passed in content alignment causes the object to be placed along
        /// the bottom of its container.  False if not.
        /// </returns>
        public static bool IsBottom(this ContentAlignment alignment) {
            return ((alignment == ContentAlignment.BottomLeft) ||
                    (alignment == ContentAlignment.BottomCenter) ||
                    (alignment == ContentAlignment.BottomRight));
        }


        /// <summary>
        /// Returns a true if the /alignment/ controls placement along the left of its container.
        /// </summary>
        /// <param name="alignment">
        /// The alignment of the object being placed within its container.
        /// </param>
        /// <returns>
        /// True if the passed in content alignment causes the object to be placed along
        /// the left of its container.  False if not.
        /// </returns>
        public static bool IsLeft(this ContentAlignment alignment) {
            return ((alignment == ContentAlignment.TopLeft) ||
                    (alignment == ContentAlignment.MiddleLeft) ||
                    (alignment == ContentAlignment.BottomLeft));
        }

        /// <summary>
        /// Returns a true if the /alignment/ controls placement along the center of its container.
        /// </summary>
        /// <param name="alignment">
        /// The alignment of the object being placed within its container.
        /// </param>
        /// <returns>
        /// True if the passed in content alignment causes the object to be placed along
        /// the center of its container.  False if not.
        /// </returns>
        public static bool IsCenter(this ContentAlignment alignment) {
            return ((alignment == ContentAlignment.TopCenter) ||
                    (alignment == ContentAlignment.MiddleCenter) ||
                    (alignment == ContentAlignment.BottomCenter));
        }

        /// <summary>
        /// Returns a true if the /alignment/ controls placement along the right of its container.
        /// </summary>
        /// <param name="alignment">
        /// The alignment of the object being placed within its container.
        /// </param>
        /// <returns>
        /// True if the passed in content alignment causes the object to be placed along
        /// the right of its container.  False if not.
        /// </returns>
        public static bool IsRight(this ContentAlignment alignment) {
            return ((alignment == ContentAlignment.TopRight) ||
                    (alignment == ContentAlignment.MiddleRight) ||
                    (alignment == ContentAlignment.BottomRight));
        }
    }
}
