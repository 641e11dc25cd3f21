namespace Utils.ImageProcessing
{
    using System;
    using System.Drawing;

    public static class ImageResizer
    {
        /// <summary>
        ///     A copy of the image at the given percentage of its size (one pixel at the least).
        /// </summary>
        public static Bitmap Resize( Bitmap image, int percent )
        {
            int _Width = Math.Max( 1, image.Width * percent / 100 );
            int _Height = Math.Max( 1, image.Height * percent / 100 );
            var _Resized = new Bitmap( _Width, _Height );
            using ( var _Graphics = Graphics.FromImage( _Resized ) )
            {
                _Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                _Graphics.DrawImage( image, 0, 0, _Width, _Height );
            }

            return _Resized;
        }
    }
}
