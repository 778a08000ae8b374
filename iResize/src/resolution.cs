/*
 * Holds a size limit as a longer and shorter side and fits image dimensions inside it. The
 * constructors and calculate order two dimensions into sizeMax and sizeMin and store their ratio
 * in div. IsOptimalizable tells whether an image's longer side exceeds sizeMax, and optimalize
 * scales the image so that side equals sizeMax, keeping the aspect ratio.
 */
using System;

namespace iResize
{
    public class resolution
    {
        public int sizeMax;
        public int sizeMin;
        public float div;
        public string group;

        public resolution()
        {
        }

        /// <summary>
        /// Parses text such as 800x600; if splitting or conversion fails, the exception is
        /// swallowed and the fields keep their default zero, so hasLimit returns false.
        /// </summary>
        public resolution(string s)
        {
            try
            {
                string[] temp = s.Split('x');
                int dimA = Convert.ToInt32(temp[0]);
                int dimB = Convert.ToInt32(temp[1]);

                this.calculate(dimA, dimB);
            }
            catch (System.Exception)
            {
            }
        }

        public resolution(int dimA, int dimB)
        {
            this.calculate(dimA, dimB);
        }

        public void calculate(int dimA, int dimB)
        {
                if (dimA > dimB)
                {
                    this.sizeMax = dimA;
                    this.sizeMin = dimB;
                }
                else
                {
                    this.sizeMax = dimB;
                    this.sizeMin = dimA;
                }

                // Example: 800 and 600 give sizeMax 800, sizeMin 600 and div 0.75.
                this.div = (float)this.sizeMin / this.sizeMax;
        }

        public bool hasLimit()
        {
            // div is zero when the shorter side is zero against a positive longer side, or when
            // parsing failed.
            if (this.div == 0.0f)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only sizeMax is used. Example with limit 800: a 1600x1200 image gives xDiv 2 and a
        /// result of 800x600, while 1000x2000 gives yDiv 2.5 and a result of 400x800. Square images
        /// take the else branch.
        /// </summary>
        public int[] optimalize(int x, int y)
        {
            int[] sizes = new int[2];
            if (x > y)
            {
                float xDiv = (float)x / this.sizeMax;
                sizes[0] = this.sizeMax;
                sizes[1] = Convert.ToInt32(y / xDiv);
            }
            else
            {
                float yDiv = (float)y / this.sizeMax;
                sizes[0] = Convert.ToInt32(x / yDiv);
                sizes[1] = this.sizeMax;
            }
            return sizes;
        }

        /// <summary>
        /// True when the longer side, or either side of a square image, exceeds sizeMax.
        /// </summary>
        public bool IsOptimalizable(int x, int y)
        {
            if (x > y && x > this.sizeMax)
            {
                return true;
            }
            if (y >= x && y > this.sizeMax)
            {
                return true;
            }
            return false;
        }

        public override string ToString()
        {
            if (this.group != null)
            {
               // Example: sizeMax 800, sizeMin 600 and group g give 800x600:g.
               return this.sizeMax + "x" + this.sizeMin + ":" + this.group;
            }
            return this.sizeMax + "x" + this.sizeMin;
        }
    }
}
