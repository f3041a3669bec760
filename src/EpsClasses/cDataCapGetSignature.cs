/*
 * Turns a signature stream's point text into a bitmap. The public static entry hands the stream to
 * cEpsSignature.GetSignatureImage and keeps the result in the static mReturnImage as well as
 * returning it. The private methods hold another way to draw the same data: split the Signature
 * string on ':' into "x,y" points, group points into strokes closed by "#,#", and draw each stroke
 * as connected lines. GetSignatureImage renders through a PictureBox whose Paint handler reads the
 * shared wordsList, while BuildSignatureImageAlt draws straight onto a scaled Bitmap.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace FrontEndV1_4.EpsClasses
{
    public class cDataCapGetSignature
    {
        /// <summary>
        /// Each entry is one stroke as a point array; it is rebuilt by whichever drawing method ran
        /// last and read by the Paint handler.
        /// </summary>
        ArrayList wordsList;
        float penWidth = 2;
        /// <summary>
        /// Created on first use in GetSignatureImage and reused on later calls.
        /// </summary>
        Graphics g;
        private Bitmap signatureImage;
        private static Bitmap mReturnImage;

        public static Bitmap BuildGetSignatureImage(RStream aStream)
        {
            cDataCapGetSignature newObject = new cDataCapGetSignature();
            mReturnImage = cEpsSignature.GetSignatureImage(aStream);
            return mReturnImage;
        }

        private Bitmap GetSignatureImage(RStream aStream)
        {
            // Any failure, such as a size that does not convert, leaves this null, and that null
            // is what the caller receives.
            Bitmap mReturnImage = null;

            try
            {
                int SizeX = Convert.ToInt32(aStream.SignMaximumX);
                int sizeY = Convert.ToInt32(aStream.SignMaximumY);
                string thestring = aStream.Signature;
                PictureBox pictureBoxTemp = new System.Windows.Forms.PictureBox();
                pictureBoxTemp.BorderStyle = BorderStyle.FixedSingle;
                pictureBoxTemp.Size = new Size(SizeX, sizeY);
                pictureBoxTemp.Paint += new PaintEventHandler(pictureBoxTemp_Paint);

                char[] splitter = { ':' };
                // Example: "10,20:15,25:#,#:40,40:50,45:#,#" gives two strokes of two points each.
                // Points after the last "#,#" stay in pList and are not drawn, and words that fail
                // to parse are skipped by the inner catch.
                String[] Words = thestring.Split(splitter);

                wordsList = new ArrayList();
                ArrayList pList = new ArrayList();
                foreach (String word in Words)
                {
                    try
                    {
                        if (word != "#,#")
                        {
                            String[] point1 = word.Split(',');
                            pList.Add(new Point(int.Parse(point1[0]), int.Parse(point1[1])));
                        }
                        else
                        {
                            Point[] myPoints = new Point[pList.Count];
                            for (int i = 0; i < pList.Count; i++)
                            {
                                myPoints[i] = (Point)pList[i];
                            }
                            wordsList.Add(myPoints);
                            pList.Clear();
                        }
                    }
                    catch { }
                }

                if (g == null)
                    g = pictureBoxTemp.CreateGraphics();

                //Changed resizing of bitmap to (100 / MaxY) from (100 / MaxX) to maintain aspect ratio
                float resizeFactor = 100.0f / sizeY;
                g.ScaleTransform(resizeFactor, resizeFactor);

                Pen myPen = new Pen(Brushes.Black);
                g.DrawRectangle(myPen, new Rectangle(0, 0, SizeX, sizeY));
                // Paints straight onto the PictureBox Graphics, then DrawToBitmap renders the
                // control into a new bitmap of its display size.
                pictureBoxTemp_Paint(new object(), new PaintEventArgs(g, pictureBoxTemp.DisplayRectangle));

                signatureImage = new Bitmap(pictureBoxTemp.DisplayRectangle.Width, pictureBoxTemp.DisplayRectangle.Height);
                pictureBoxTemp.DrawToBitmap(signatureImage, pictureBoxTemp.DisplayRectangle);

                mReturnImage = signatureImage;
            }
            catch { }

            return mReturnImage;
        }


        /// <summary>
        /// Fits the signature inside sizeX by sizeY using the smaller of the two ratios. Example: a
        /// maximum of 2000 by 500 into 400 by 200 gives ratios 0.2 and 0.4, so 0.2 is used, the
        /// bitmap is 400 by 100, and every point is multiplied by 0.2.
        /// </summary>
        private Bitmap BuildSignatureImageAlt(RStream aStream, int sizeX, int sizeY, float penWidth)
        {
            //Changed resizing of bitmap to a percentage of the max size to maintain aspect ratio
            int thex = Convert.ToInt32(aStream.SignMaximumX);
            int they = Convert.ToInt32(aStream.SignMaximumY);

            float propX = (float)sizeX / (float)thex;
            float propY = (float)sizeY / (float)they;

            float resizeFactor = propX;
            if (propY < propX)
                resizeFactor = propY;

            // Create Bitmap sized to the returned signature detail
            float fLocalXSize = thex * resizeFactor;
            float fLocalYSize = they * resizeFactor;
            int localXSize = Convert.ToInt32(fLocalXSize);
            int localYSize = Convert.ToInt32(fLocalYSize);
            Bitmap returnImage = new Bitmap(localXSize, localYSize);

            // Create graphics object and draw
            Pen pen1 = new Pen(Brushes.Black, penWidth);
            char[] splitter = { ':' };
            String[] Words = aStream.Signature.Split(splitter);
            wordsList = new ArrayList();
            ArrayList pList = new ArrayList();
            foreach (String word in Words)
            {
                try
                {
                    if (word != "#,#")
                    {
                        String[] point1 = word.Split(',');

                        int point1x = int.Parse(point1[0]);
                        int point1y = int.Parse(point1[1]);
                        float fPoint1x = point1x * resizeFactor;
                        float fPoint1y = point1y * resizeFactor;
                        pList.Add(new PointF(fPoint1x, fPoint1y));
                    }
                    else
                    {
                        PointF[] myPoints = new PointF[pList.Count];
                        for (int i = 0; i < pList.Count; i++)
                        {
                            myPoints[i] = (PointF)pList[i];
                        }
                        wordsList.Add(myPoints);
                        pList.Clear();
                    }
                }
                catch { }
            }
            // Each stroke needs at least two points for DrawLines, and the per-word catch above
            // does not cover this loop.
            using (Graphics g = Graphics.FromImage(returnImage))
            {
                foreach (PointF[] myPoints in wordsList)
                {
                    g.DrawLines(pen1, myPoints);
                }
                g.DrawRectangle(pen1, new Rectangle(0, 0, localXSize, localYSize));

            }
            return returnImage;
        }

        /// <summary>
        /// Fills with white and draws every stroke in wordsList with a black pen of penWidth, so
        /// wordsList must be filled before the control paints.
        /// </summary>
        private void pictureBoxTemp_Paint(object sender, PaintEventArgs e)
        {
            // Fill the screen rectangle with the background color.
            e.Graphics.Clear(Color.White);

            Pen myPen = new Pen(Color.Black, penWidth);

            foreach (Point[] myPoints in wordsList)
            {
                e.Graphics.DrawLines(myPen, myPoints);
            }
        }
    }
}
