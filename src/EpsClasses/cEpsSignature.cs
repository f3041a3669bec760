using System;
using System.Collections.Generic;
using System.Drawing;

namespace FrontEndV1_4.EpsClasses
{
    /// <summary>
    /// Draws the signature of a device reply.
    /// </summary>
    public class cEpsSignature
    {
        /// <summary>
        /// Points "x,y" separated by ':', each stroke ended by "#,#", drawn black on a white bitmap of
        /// the pad's size (SignMaximumX by SignMaximumY). Null when the reply holds no signature.
        /// </summary>
        public static Bitmap GetSignatureImage(RStream pStream)
        {
            int lWidth, lHeight;
            if (pStream == null || String.IsNullOrEmpty(pStream.Signature) || !int.TryParse(pStream.SignMaximumX, out lWidth)
                || !int.TryParse(pStream.SignMaximumY, out lHeight) || lWidth <= 0 || lHeight <= 0)
                return null;

            Bitmap lImage = new Bitmap(lWidth + 1, lHeight + 1);
            using (Graphics g = Graphics.FromImage(lImage))
            using (Pen lPen = new Pen(Color.Black, 2))
            {
                g.Clear(Color.White);
                List<Point> lStroke = new List<Point>();
                foreach (string lWord in (pStream.Signature + ":#,#").Split(':'))
                {
                    string[] p = lWord.Split(',');
                    int x, y;
                    if (p.Length == 2 && int.TryParse(p[0], out x) && int.TryParse(p[1], out y))
                        lStroke.Add(new Point(x, y));
                    else if (lWord == "#,#")
                    {
                        if (lStroke.Count > 1)
                            g.DrawLines(lPen, lStroke.ToArray());
                        lStroke.Clear();
                    } //if
                } //foreach
            } //using
            return lImage;
        }
    }
}
