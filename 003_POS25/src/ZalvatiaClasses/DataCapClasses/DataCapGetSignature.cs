/*
 * Turns a signature string from a card terminal into a bitmap. The string is a colon-separated
 * list of x,y integer pairs, in which the pair #,# ends one stroke. Each finished stroke becomes a
 * point array in wordsList and is drawn as connected lines, and single-point strokes are skipped.
 * GetSignatureImage renders through a temporary PictureBox and its Paint handler.
 * BuildSignatureImageAlt scales the points to fit a requested size and draws straight onto a new
 * bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace POS2_5.ZalvatiaClasses.DataCapClasses
{
    public class DataCapGetSignature
    {
        float penWidth = 2f;
        /// <summary>
        /// Strokes from the latest parse. Each build replaces this list, and the Paint handler
        /// reads it, so it must be filled before PictureBoxTemp_Paint runs.
        /// </summary>
        List<PointF[]> wordsList;

        private Graphics g;
        private Bitmap signatureImage;
        private static Bitmap mReturnImage; 

        public static Bitmap BuildGetSignatureImage(RStream aStream)
        {
            DataCapGetSignature dgs = new DataCapGetSignature();
            return mReturnImage;
        }
        
        private Bitmap GetSignatureImage(RStream aStream)
        {
            Bitmap rVal = null;
            try
            {
                int xmax = Convert.ToInt32(aStream.SignMaximumX);
                int ymax = Convert.ToInt32(aStream.SignMaximumY);

                string setSignature = aStream.Signature;

                PictureBox pictureBoxTemp  = new PictureBox();
                pictureBoxTemp.BorderStyle = BorderStyle.FixedSingle;
                pictureBoxTemp.Size = new Size(xmax, ymax);
                pictureBoxTemp.Paint += PictureBoxTemp_Paint;

                char[] delimiterChars = { ':' };

                string[] xyCoordinatesList = setSignature.Split(delimiterChars);

                wordsList = new List<PointF[]>();

                List<PointF> points = new List<PointF>();

                foreach (string coord in xyCoordinatesList)
                {
                    try
                    {
                        // Pieces that fail to parse, such as an empty one or one without a comma,
                        // are skipped by the empty catch. Points after the last #,# never reach
                        // wordsList, so they are not drawn.
                        if (coord != "#,#")
                        {
                            string[] xyList = coord.Split(',');
                            points.Add(new PointF(int.Parse(xyList[0]), int.Parse(xyList[1])));
                        }

                        else
                        {
                            PointF[] wordpoints = new PointF[points.Count];

                            for (int i = 0; i < points.Count; i++)
                            {
                                wordpoints[i] = points[i];
                            }

                            wordsList.Add(wordpoints);
                            points.Clear();
                        }
                    }
                    catch
                    {
                    }
                }

                // g is kept in a field, so a second call on the same instance reuses the Graphics
                // of the first PictureBox.
                if (g == null) g = pictureBoxTemp.CreateGraphics();
                
                // Scale:  PicBox default width and height = 100
                float xyscale = 100.0F / (float)ymax;  
                // Example: ymax 500 gives a scale of 0.2, so a 2000 by 500 coordinate range draws
                // within 400 by 100.
                g.ScaleTransform(xyscale, xyscale);

                // Create Pen thats the same color as Picbox border
                var borderPen = new Pen(Brushes.Black);
                g.DrawRectangle(borderPen, new Rectangle(0, 0, xmax, ymax));  // The rectangle must the defined in scaled units

                // Must manually trigger PicBox Paint event to draw signature
                PictureBoxTemp_Paint( new object(), new PaintEventArgs(g, pictureBoxTemp.DisplayRectangle));

                // Draw scaled signature into a bitmap image
                signatureImage = new Bitmap(pictureBoxTemp.DisplayRectangle.Width, pictureBoxTemp.DisplayRectangle.Height);
                pictureBoxTemp.DrawToBitmap(signatureImage, pictureBoxTemp.DisplayRectangle);
                rVal = signatureImage;
            }
            catch
            {
            }
            
            // Any exception inside, such as from a null Signature, yields null.
            return rVal;
        }

        /// <summary>
        /// Example: sizeX 200 and sizeY 100 with a 2000 by 500 range give xscale 0.1 and yscale
        /// 0.2. The smaller 0.1 is used to keep the aspect ratio, so the bitmap is 200 by 50 and
        /// the point 1000,250 lands at 100,25. The penWidth parameter hides the field of the same
        /// name.
        /// </summary>
        private Bitmap BuildSignatureImageAlt(RStream aStream, int sizeX, int sizeY, float penWidth)
        {
            int xmax = Convert.ToInt32(aStream.SignMaximumX);
            int ymax = Convert.ToInt32(aStream.SignMaximumY);

            float xscale = ((float)sizeX) / ((float)xmax);
            float yscale = ((float)sizeY) / ((float)ymax);

            float scale = xscale;
            if (yscale < xscale) scale = yscale;

            float newx = xmax * scale;
            float newy = ymax * scale;

            int inewx = Convert.ToInt32(newx);
            int inewy = Convert.ToInt32(newy);

            Bitmap returnImage = new Bitmap(inewx, inewy);

            Pen wordPen = new Pen(Brushes.Black, penWidth);
            string setSignature = aStream.Signature;
            char[] delimiterChars = { ':' };

            string[] xyCoordinatesList = setSignature.Split(delimiterChars);

            wordsList = new List<PointF[]>();

            List<PointF> points = new List<PointF>();

            foreach (string coord in xyCoordinatesList)
            {
                try
                {
                    if (coord != "#,#")
                    {
                        string[] xyList = coord.Split(',');
                        int tx = int.Parse(xyList[0]);
                        int ty = int.Parse(xyList[1]);
                        float fx = tx * scale;
                        float fy = ty * scale;
                        points.Add(new PointF(fx, fy));
                    }
                    else
                    {
                        PointF[] wordpoints = new PointF[points.Count];

                        for (int i = 0; i < points.Count; i++)
                        {
                            wordpoints[i] = points[i];
                        }

                        wordsList.Add(wordpoints);
                        points.Clear();
                    }
                }
                catch
                {

                }
            }

            // The bitmap is not cleared first, so pixels outside the strokes keep a new Bitmap's
            // initial transparent value.
            using (Graphics g = Graphics.FromImage(returnImage))
            {
                foreach (PointF[] pfa in wordsList)
                {
                    if (pfa.Length > 1) g.DrawLines(wordPen, pfa);
                }

                g.DrawRectangle(wordPen, new Rectangle(0, 0, inewx, inewy));
            }
            return returnImage;
        }

        private void PictureBoxTemp_Paint(object sender, PaintEventArgs e)
        {
            // Clearing first also covers anything already drawn on the same Graphics.
            e.Graphics.Clear(Color.White);

            Pen p = new Pen(Color.Black, penWidth);

            foreach (PointF[] pfa in wordsList)
            {
                if (pfa.Length > 1) e.Graphics.DrawLines(p, pfa);
            }
        }
    }
}
