/*
 * Shrinks a queue of image files one at a time on background threads and reports progress through
 * events. addFile appends paths and counts them. run starts a BackgroundWorker for the head of the
 * queue, and bw_DoWork resizes that image into a folder under the temp path. bw_RunWorkerCompleted
 * then removes the head, updates the counters, raises progress and calls run again, so only one
 * worker is active at a time. When the queue is empty, run raises done; throughout, files[0] is
 * the file being worked on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.IO;

namespace iResize
{
    public class resize
    {
        /// <summary>
        /// Target box handed to resolution; only the larger of the two becomes the longest-side
        /// limit, and if either is zero or less, no resizing happens.
        /// </summary>
        private int sizeX;
        private int sizeY;

        /// <summary>
        /// Counts every finished file, skipped ones included, since both outcomes pass through
        /// bw_RunWorkerCompleted.
        /// </summary>
        private int filesDoneCount;
        private int filesSkippedCount;
        /// <summary>
        /// Grows with each addFile and is never reset, so it is a total over the object's life.
        /// </summary>
        private int filesTotalCount;
        /// <summary>
        /// Shared by every instance; supportedExtension compares against it ignoring case.
        /// </summary>
        public static List<string> enableExtensions = new List<string>() { ".jpg", ".png" };

        /// <summary>
        /// progress is raised only when this is true.
        /// </summary>
        public bool showProgress = false;

        public delegate void progressReport(object sender, resizeProgress rp);
        public event progressReport progress;

        public delegate void doneReport(object sender, resizeProgress rp);
        public event doneReport done;

        public List<string> files = new List<string>();
       
        /// <summary>
        /// Name of the subfolder of the system temp path that receives resized copies.
        /// </summary>
        public string appName = "resize";
        
        public resize()
        {
            this.sizeX = 0;
            this.sizeY = 0;
        }

        public resize(int _sizeX, int _sizeY)
        {
            this.setSize(_sizeX, _sizeY);
        }

        public void setSize(int _sizeX, int _sizeY)
        {
            this.sizeX = _sizeX;
            this.sizeY = _sizeY;
        }

        public resizeProgress progressValue()
        {
            return new resizeProgress()
            {
                totalCount = this.filesTotalCount,
                doneCount = this.filesDoneCount,
                skippedCount = this.filesSkippedCount
            };
        }

        public void addFile(string file)
        {
            this.files.Add(file);
            this.filesTotalCount++;
        }

        /// <summary>
        /// Called again after each file completes, so it acts as the loop: it starts work on
        /// files[0] or, once the list is empty, raises done with the final counts.
        /// </summary>
        public void run()
        {
            if (this.files.Count > 0)
            {
                // The worker reads files[0] itself rather than this argument.
                this.createTemp(this.files[0]);

            }
            else
            {
                resizeProgress rp = new resizeProgress() {
                    totalCount = this.filesTotalCount,
                    doneCount = this.filesDoneCount,
                    skippedCount = this.filesSkippedCount
                };

                this.done(this, rp);
            }
        }

        public void createTemp(string file)
        {
            BackgroundWorker bw = new BackgroundWorker();

            bw.WorkerReportsProgress = true;
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

            bw.RunWorkerAsync();
        }

        public static bool supportedExtension(FileInfo fInfo)
        {
            // Example: a file ending in .JPG matches the entry .jpg.
            return enableExtensions.Exists(delegate(string element)
                {
                    return element.ToLower() == fInfo.Extension.ToLower();
                });
        }

        /// <summary>
        /// Runs after each worker finishes; an exception thrown in bw_DoWork, such as from an
        /// unreadable image, arrives here as e.Error.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            resizeProgress rpp;
            if (e.Error != null)
            {
                // A file that can't be read is skipped and reports its own path as fileDone.
                this.filesSkippedCount++;
                rpp = new resizeProgress() { fileOriginal = this.files[0], fileDone = this.files[0] };
            }
            else
            {
                rpp = (resizeProgress) e.Result;
            }
            // Removing the head only here keeps files[0] pointing at the current file while the
            // worker runs.
            this.files.RemoveAt(0);
            this.filesDoneCount++;

            if (this.showProgress)
            {
                resizeProgress rp = new resizeProgress()
                {
                    totalCount = this.filesTotalCount,
                    doneCount = this.filesDoneCount,
                    skippedCount = this.filesSkippedCount,
                    fileOriginal = rpp.fileOriginal,
                    fileDone = rpp.fileDone
                };

                this.progress(this, rp);
            }

            // Starts the next file or, if none remain, finishes the batch.
            this.run();
        }

        /// <summary>
        /// Runs on a background thread and returns a resizeProgress through e.Result.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            FileInfo fInfo = new FileInfo(this.files[0]);
            // Stays the original path unless the image is actually resized.
            string outputFile = fInfo.FullName;

            // Files with other extensions, or a zero or negative target size, are counted as
            // skipped without being opened.
            if (supportedExtension(fInfo) && this.sizeX > 0 && this.sizeY > 0)
            {
                resolution res = new resolution(this.sizeX, this.sizeY);

                Image imgOriginal = Image.FromFile(fInfo.FullName);
                if (res.IsOptimalizable(imgOriginal.Width, imgOriginal.Height))
                {
                    int[] nSize = res.optimalize(imgOriginal.Width, imgOriginal.Height);
                    outputFile = this.resizeImage(imgOriginal, nSize, fInfo.Name);
                }
                else
                {
                    // Images already within the limit are left untouched.
                    this.filesSkippedCount++;
                }
                imgOriginal.Dispose();
            }
            else
            {
                this.filesSkippedCount++;
            }
            
            resizeProgress rp = new resizeProgress()
            {
                fileOriginal = this.files[0],
                fileDone = outputFile
            };

            e.Result = rp;
        }

        private string resizeImage(Image img, int[] newSize, string imgsName)
        {
            // The copy keeps the source file name, so it lands at the temp path, then appName,
            // then that name.
            string path  = Path.Combine(Path.GetTempPath(), this.appName);

            if(!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            Bitmap newImg = new Bitmap(newSize[0], newSize[1]);

            Graphics graphics = Graphics.FromImage(newImg);
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            graphics.DrawImage(img, 0, 0, newSize[0], newSize[1]);
            graphics.Dispose();

            // Saved in the source image's format, so a PNG stays a PNG.
            newImg.Save(Path.Combine(path, imgsName), img.RawFormat);
            newImg.Dispose();

            return Path.Combine(path, imgsName);
        }

        public override string ToString()
        {
            // Number of files still queued, including the one in progress.
            return this.files.Count.ToString();
        }
    }

    public class resizeProgress : EventArgs
    {
        public int totalCount;
        public int doneCount;
        public int skippedCount;
        public string fileOriginal;
        public string fileDone;

        public float percentsDone
        {
            get
            {
                // Example: 3 done of 4 gives 75; with totalCount and doneCount both 0, the float
                // division yields NaN.
                return (float) doneCount / totalCount * 100.0f;
            }

        }

        public resizeProgress()
        {

        }
    }
}
