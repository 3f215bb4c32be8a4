/*
 * Calls PririVel.Util and ScreenAlbumData directly to test message-table parsing and display
 * through ErrorMessenger, RSA string encryption, Vector2D geometry, ImageData trimming, cursor
 * drawing, thumbnails and cloning, and ImageDataConverter shrinking. The message tests run inside
 * Ui.Run and compare the texts that Ui.Answer collects from the boxes shown during an action. The
 * geometry, RSA and image tests need no UI thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RSA = PririVel.Util.RSA;
using PririVel.Util;
using ScreenAlbumData;
using Xunit;

namespace ClipBoardImageSever.Tests
{
    // PririVel.Util and ScreenAlbumData, called as the program and the README call them.
    public class LibraryTests
    {
        /// <summary>
        /// Message keys checked against the installed table; a key missing from the table makes the
        /// owner-taking ShowMessage throw, as the next test shows for "C".
        /// </summary>
        static readonly string[] Keys =
        {
            "E000", "E001", "E002", "E003", "E004", "E005", "E006", "E007", "E008", "E009", "E010", "E011", "E012", "E013",
            "E016", "E017", "E018", "E019", "E020", "E021", "E022", "E023", "E024", "E025", "E026", "E027",
            "E100", "E101", "E102", "E103", "E104", "E500", "ED", "W001", "W002", "W003", "W004",
        };

        [Fact]
        public void EveryMessageKeyTheProgramUsesShowsItsText()
        {
            Ui.Run(() =>
            {
                foreach (string key in Keys)
                {
                    List<string> shown = Ui.Answer(() => ErrorMessenger.Instance.ShowMessage(null, MessageBoxIcon.Error, key, "「引数」"));
                    Assert.Single(shown);
                    Assert.False(string.IsNullOrWhiteSpace(shown[0]), key);
                    // Only these three keys are required to put the argument into their text.
                    if (key == "W003" || key == "W004" || key == "E102") Assert.Contains("「引数」", shown[0]);
                }
            });
        }

        [Fact]
        public void MessageTableParsesKeysTabsAndBreaksAndShowsOneBoxAtATime()
        {
            Ui.Run(() =>
            {
                try
                {
                    // Table lines are key, tab, text. <br> becomes a line break and the line with
                    // no tab is skipped. The second "A" line is ignored because the first
                    // definition wins, as the next assertion shows.
                    ErrorMessenger.CreateErrorMessenger("A\tone<br>two\nno tab here\nA\tlater\nB\t{0}!");
                    ErrorMessenger m = ErrorMessenger.Instance;
                    Assert.Equal(new[] { "one\ntwo" }, Ui.Answer(() => m.ShowMessage(null, MessageBoxIcon.Information, "A")));
                    // With an exception, the shown text is the formatted entry, a line break, then
                    // the exception's message; the substring drops whatever follows "failed".
                    Assert.Equal(new[] { "x!\nfailed" }, Ui.Answer(() => m.ShowMessage(null, MessageBoxIcon.Error, new Exception("failed"), "B", "x")).ConvertAll(t => t.Substring(0, t.IndexOf("failed") + 6)));
                    // The overload that takes an owner throws for an unknown key and names the key
                    // in 「」; the overload without an owner shows nothing and does not throw.
                    Exception missing = Assert.Throws<Exception>(() => m.ShowMessage(null, MessageBoxIcon.Error, "C"));
                    Assert.Contains("「C」", missing.Message);
                    Assert.Empty(Ui.Answer(() => m.ShowMessage(MessageBoxIcon.Error, "C")));
                    // Entry "B" contains {0} but gets no argument, so string formatting throws
                    // FormatException.
                    Assert.Throws<FormatException>(() => m.ShowMessage(null, MessageBoxIcon.Error, "B"));

                    // A message while a box is open is dropped.
                    List<string> shown = Ui.Answer(() =>
                    {
                        // The timer fires while the "A" box is still open. Its "B" message is
                        // dropped rather than queued, so only one text comes back.
                        Timer again = new Timer();
                        again.Interval = 10;
                        again.Tick += (s, e) => { again.Stop(); m.ShowMessage(null, MessageBoxIcon.Error, "B", "y"); };
                        again.Start();
                        m.ShowMessage(null, MessageBoxIcon.Error, "A");
                    });
                    Assert.Equal(new[] { "one\ntwo" }, shown);
                }
                finally
                {
                    // ErrorMessenger.Instance is shared, so the real table is restored even when
                    // an assertion fails.
                    ErrorMessenger.CreateErrorMessenger(Ui.MessageTable);
                }
            });
        }

        [Fact]
        public void RsaDecryptsWithThePrivateKeyOnly()
        {
            string publicKey, privateKey;
            // The keys come back as strings. Decrypting with the public key throws because that
            // key lacks the private part.
            RSA.CreateKeys(out publicKey, out privateKey);
            string secret = RSA.Encrypt("スクリーン", publicKey);
            Assert.Equal("スクリーン", RSA.Decrypt(secret, privateKey));
            Assert.Throws<System.Security.Cryptography.CryptographicException>(() => RSA.Decrypt(secret, publicKey));
        }

        static void Near(float expected, float actual)
        {
            Assert.Equal(expected, actual, 3);
        }

        [Fact]
        public void VectorArithmeticAndNormalizing()
        {
            Vector2D a = new Vector2D(3, 4), b = new Vector2D(1, -2);
            Assert.Equal(new Vector2D(4, 2), a + b);
            Assert.Equal(new Vector2D(2, 6), a - b);
            // Dot product 3·1 + 4·(−2) = −5; ^ is the 2D cross product 3·(−2) − 4·1 = −10.
            Assert.Equal(-5f, a * b);
            Assert.Equal(-10f, a ^ b);
            Assert.Equal(new Vector2D(6, 8), 2 * a);
            Assert.Equal(5f, a.Length);
            // (3, 4) is divided by its length 5. A zero vector stays zero instead of dividing by
            // zero.
            a.Normalize();
            Assert.Equal(new Vector2D(0.6f, 0.8f), a);
            Vector2D zero = new Vector2D(0, 0);
            zero.Normalize();
            Assert.Equal(new Vector2D(0, 0), zero);
        }

        [Fact]
        public void DistanceToASegmentIsToItsNearestPoint()
        {
            Vector2D p1 = new Vector2D(0, 0), p2 = new Vector2D(4, 0);
            // (2, 3) lies over the segment, so its distance is the perpendicular, 3. (6, 3) lies
            // past (4, 0), so its distance is √(4 + 9) ≈ 3.6056. A one-point segment measures to
            // that point.
            Near(3, new Vector2D(2, 3).DistanceToLine(p1, p2));
            Near(3.6056f, new Vector2D(6, 3).DistanceToLine(p1, p2));
            Near(1, new Vector2D(1, 0).DistanceToLine(p1, p1));
            // (6, 1) is √5 ≈ 2.24 from (4, 0), inside 2.5. (2, 2) is exactly 2 away and counts as
            // not intersecting, so a distance equal to the limit fails.
            Assert.True(new Vector2D(6, 1).IntersectLinesegment(p1, p2, 2.5f));
            Assert.False(new Vector2D(2, 2).IntersectLinesegment(p1, p2, 2));
            Assert.True(new Vector2D(1, 0).IntersectLinesegment(p1, p1, 2));
        }

        [Fact]
        public void SegmentsIntersectOnlyWhenTheyCross()
        {
            Vector2D a = new Vector2D(0, 0), b = new Vector2D(2, 2), c = new Vector2D(0, 2), d = new Vector2D(2, 0);
            Vector2D at;
            // The diagonals of the 2×2 square cross at (1, 1).
            Assert.True(Vector2D.IntersectLinesegmentToLinesegment(out at, a, b, c, d));
            Assert.Equal(new Vector2D(1, 1), at);
            Assert.True(Vector2D.IsIntersectLinesegmentToLinesegment(a, b, c, d));

            // The two lines would meet at (5, 0), beyond the first segment, so the result is false
            // and the out point is left at (0, 0). Parallel segments, and segments that only share
            // an end point, also give false.
            Assert.False(Vector2D.IntersectLinesegmentToLinesegment(out at, new Vector2D(0, 0), new Vector2D(1, 0), new Vector2D(5, -1), new Vector2D(5, 1)));
            Assert.Equal(new Vector2D(0, 0), at);
            Assert.False(Vector2D.IntersectLinesegmentToLinesegment(out at, a, b, new Vector2D(1, 0), new Vector2D(3, 2)));
            Assert.False(Vector2D.IsIntersectLinesegmentToLinesegment(a, new Vector2D(1, 1), new Vector2D(1, 1), d));
        }

        [Fact]
        public void ClosedCurveEnclosesInsidePointsAndItsVertices()
        {
            List<Vector2D> square = new List<Vector2D> { new Vector2D(0, 0), new Vector2D(4, 0), new Vector2D(4, 4), new Vector2D(0, 4) };
            // A vertex of the curve counts as enclosed; points beyond either side do not.
            Assert.True(Vector2D.IsCurveEnclocingPoint(square, new Vector2D(1, 2)));
            Assert.True(Vector2D.IsCurveEnclocingPoint(square, new Vector2D(4, 4)));
            Assert.False(Vector2D.IsCurveEnclocingPoint(square, new Vector2D(5, 2)));
            Assert.False(Vector2D.IsCurveEnclocingPoint(square, new Vector2D(-1, 2)));
            // An edge ending at the point's height, left of it, is not crossed by the ray.
            List<Vector2D> triangle = new List<Vector2D> { new Vector2D(5, 5), new Vector2D(0, 2), new Vector2D(5, 0) };
            Assert.True(Vector2D.IsCurveEnclocingPoint(triangle, new Vector2D(2, 2)));
        }

        [Fact]
        public void AnglesAndTurningSign()
        {
            Vector2D prev = new Vector2D(0, 0), p = new Vector2D(1, 0), left = new Vector2D(1, 1), right = new Vector2D(1, -1);
            // The angle between two directions ignores their lengths. The three-point form gives a
            // quarter turn here and gives 0 when the third point equals the middle one.
            Near((float)Math.PI / 2, (float)Vector2D.GetAngle(new Vector2D(1, 0), new Vector2D(0, 3)));
            Near((float)Math.PI / 2, (float)Vector2D.GetAngle(prev, p, left));
            Assert.Equal(0, Vector2D.GetAngle(prev, p, p));
            // GetAngleFast only approximates: π/4 ≈ 0.785 is only required to fall within
            // 0.77–0.80, and a zero vector gives 0.
            Assert.InRange(Vector2D.GetAngleFast(new Vector2D(1, 0), new Vector2D(1, 1)), 0.77f, 0.80f);
            Assert.Equal(0, Vector2D.GetAngleFast(new Vector2D(0, 0), new Vector2D(1, 1)));
            // A left turn gives −1, a right turn 1 and a straight continuation 0.
            Assert.Equal(-1, Vector2D.GetSign(prev, p, left));
            Assert.Equal(1, Vector2D.GetSign(prev, p, right));
            Assert.Equal(0, Vector2D.GetSign(prev, p, new Vector2D(2, 0)));
        }

        [Fact]
        public void ImageDataTrimsDrawsTheCursorMakesThumbnailAndClones()
        {
            // 100×50 blue with one yellow marker pixel at (15, 12), used to track where trimming
            // moves the content.
            Bitmap source = Ui.Solid(100, 50, Color.Blue);
            source.SetPixel(15, 12, Color.Yellow);
            ImageData data = new ImageData(source, "img00");
            Assert.Equal(new Rectangle(0, 0, 100, 50), data.TrimRect);
            data.UpdateThumbnail();
            Bitmap thumb = (Bitmap)data.Thumbnail;
            // The 2:1 image leaves transparent rows near the thumbnail's top while its middle
            // stays blue.
            Assert.Equal(Color.Blue.ToArgb(), thumb.GetPixel(30, 30).ToArgb());
            Assert.Equal(0, thumb.GetPixel(30, 5).A);

            data.TrimRect = new Rectangle(10, 10, 20, 20);
            data.CursorImage = Ui.Solid(2, 2, Color.Lime);
            data.CursorPoint = new Point(25, 20);
            data.CursorHotSpot = new Point(1, 1);
            // Trim (10, 10, 20, 20) moves the marker to (5, 2). The 2×2 cursor at (25, 20), minus
            // hot spot (1, 1), starts at (24, 19), which is (14, 9) inside the trim. (16, 11) lies
            // past the cursor, so it stays blue.
            Bitmap saved = (Bitmap)data.getSaveImage();
            Assert.Equal(new Size(20, 20), saved.Size);
            Assert.Equal(Color.Yellow.ToArgb(), saved.GetPixel(5, 2).ToArgb());
            Assert.Equal(Color.Lime.ToArgb(), saved.GetPixel(14, 9).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), saved.GetPixel(16, 11).ToArgb());

            // Clone copies the image rather than sharing it and keeps the trim and cursor. An
            // empty trim makes getSaveImage return null.
            ImageData clone = (ImageData)data.Clone();
            Assert.Equal(data.TrimRect, clone.TrimRect);
            Assert.NotSame(data.Image, clone.Image);
            Assert.Equal(Color.Lime.ToArgb(), ((Bitmap)clone.getSaveImage()).GetPixel(14, 9).ToArgb());
            data.TrimRect = Rectangle.Empty;
            Assert.Null(data.getSaveImage());
        }

        [Fact]
        public void ShrinkImageCutsTheWidthThenTheHeight()
        {
            Image big = new Bitmap(2000, 1500);
            // 2000×1500 limited to width 800 gives 800×600, then the height limit 300 gives
            // 400×300. With the height limit off it stops at 800×600, and limits equal to the size
            // return the same instance.
            Assert.Equal(new Size(400, 300), ImageDataConverter.ShrinkImage(big, true, 800, true, 300).Size);
            Assert.Equal(new Size(800, 600), ImageDataConverter.ShrinkImage(big, true, 800, false, 300).Size);
            Assert.Same(big, ImageDataConverter.ShrinkImage(big, true, 2000, true, 1500));
        }
    }
}
