/*
 * Static helpers for the current local time, six-digit one-time codes, image thumbnails as PNG
 * data URLs, and date ranges for a chosen period. The period ranges read the clock through
 * GetDateTime.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using ExpSplit.Models;
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Utilities
{
    public static class AppUtility
    {
        public static DateTime GetDateTime()
        {
            return DateTime.Now;
        }

        public static string GenerateOtp()
        {
            // The upper bound of GetInt32 is exclusive, so the code runs from 100000 to 999999 and
            // always has six digits. It is drawn from a cryptographic generator.
            return RandomNumberGenerator.GetInt32(100000, 1000000).ToString();
        }

        /// <summary>Scales the image to fit in width x height and returns it as a PNG data URL.</summary>
        public static string ResizeImage(Image image, int width, int height)
        {
            // Scale is the smaller of the two fit ratios, capped at 1 so a small image is never
            // enlarged. For example, 800x600 into 200x200 gives min(0.25, 0.33) = 0.25, so the
            // result is 200x150.
            var scale = Math.Min(1d, Math.Min((double)width / image.Width, (double)height / image.Height));
            // Truncating can give zero for a very thin image, so Math.Max keeps each side at least
            // one pixel.
            var size = new Size(Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale)));

            using var bitmap = new Bitmap(size.Width, size.Height);
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(image, 0, 0, size.Width, size.Height);
            }

            using var stream = new MemoryStream();
            bitmap.Save(stream, ImageFormat.Png);
            return "data:image/png;base64," + Convert.ToBase64String(stream.ToArray());
        }

        public static DateRangeModel GetDateRangeFromPeriod(TimePeriod timePeriod)
        {
            var today = GetDateTime().Date;
            // Weeks start on Monday. DayOfWeek counts Sunday as 0, so (d+6)%7 is the number of
            // days since Monday: 6 on Sunday, 2 on Wednesday. Each range ends at the last tick of
            // today, and All gives an empty DateRangeModel.
            return timePeriod switch
            {
                TimePeriod.ThisWeek => new DateRangeModel { StartDate = today.AddDays(-(((int)today.DayOfWeek + 6) % 7)), EndDate = today.AddDays(1).AddTicks(-1) },
                TimePeriod.ThisMonth => new DateRangeModel { StartDate = new DateTime(today.Year, today.Month, 1), EndDate = today.AddDays(1).AddTicks(-1) },
                TimePeriod.ThisYear => new DateRangeModel { StartDate = new DateTime(today.Year, 1, 1), EndDate = today.AddDays(1).AddTicks(-1) },
                _ => new DateRangeModel()
            };
        }
    }
}
