/*
 * Runs a numbering job in batch. The constructor resolves the source into a list of PDF files,
 * then at once runs doNumbering and logs any exception instead of throwing. doNumbering
 * deserializes an engine from the XML job file and applies the optional start-number and range
 * overrides. It then numbers each file in turn, saving the result beside its source. One engine
 * instance is shared across the whole loop.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;

namespace TicketNumerator
{
    class batchController
    {
        private string pdfsource;
        private string nsxfile;
        private int? startnumber;
        private int? range;
        engine job;
        private string[] files;
        private BackgroundWorker worker;

        public batchController(string Source, string File, int? Startnumber, int? Range)
        {
            this.pdfsource = Source;
            this.nsxfile = File;
            this.startnumber = Startnumber;
            this.range = Range;
            // createSourceList runs outside the try, so a missing source throws from the
            // constructor instead of being logged.
            this.files = createSourceList(pdfsource);

            try
            {
                doNumbering();
            }
            catch (FileNotFoundException fe)
            {
                LogWriter.writeLog(fe.Message + " Please check that the .NSX file exists in the location specified, and that it is spelled correctly.");    
            }
            catch (Exception e)
	        {
                LogWriter.writeLog(e.Message);
            }      
        }

        public void doNumbering()
        {

            openFile(nsxfile);

            // A null override leaves the value stored in the job file.
            if (startnumber.HasValue)
                job.startnumber = startnumber.Value;
            if (range.HasValue)
                job.range = range.Value;
            
            // Outputs are numbered from 1 in file order, so the second file a.pdf is saved beside
            // it as a_2_NUMBERED.pdf. That suffix matches the filter in createSourceList, so a
            // later run skips these outputs.
            int i = 1;
            // The job instance is reused with only path and output name changed.
            foreach(string file in files)
            {
                // A fresh worker with progress reporting enabled is made for each file and
                // disposed after that file is saved.
                worker = new BackgroundWorker();
                worker.WorkerReportsProgress = true;
                job.frontMasterPage.filePath = file;
                job.PDFfilename = Path.GetDirectoryName(file) + "\\" + Path.GetFileNameWithoutExtension(file) + "_" + i.ToString() + "_NUMBERED.pdf";
                i++;
                job.doNumbering(worker, false).Save(job.PDFfilename);
                worker.Dispose();
            }
        }


        private void openFile(string p)
        {

            XmlSerializer serializer = new XmlSerializer(typeof(engine));

            // For a missing job file, StreamReader throws FileNotFoundException before the try;
            // the constructor catches it and logs it with the hint about the .NSX file.
            StreamReader filestream = new StreamReader(p);

            // On a deserialize failure the error is logged and job stays null; the stream is closed
            // either way.
            try
            {
                job = (engine)serializer.Deserialize(filestream);
            }
            catch (InvalidOperationException e)
            {
                LogWriter.writeLog(e.Message);
            }
            catch (Exception ex)
            {
                LogWriter.writeLog(ex.Message);
            }
            finally
            {
                filestream.Close();
            }
        }

        private string[] createSourceList(string source)
        {
            FileInfo _filepath = new FileInfo(source);
            string[] FileList;
            
            // GetAttributes throws if the source does not exist. A directory gives its top-level
            // PDFs only, not subfolders, and not the _NUMBERED outputs of an earlier run.
            if ((File.GetAttributes(source) & FileAttributes.Directory) == FileAttributes.Directory)
                FileList = Array.FindAll(Directory.GetFiles(source, "*.pdf"), f => !f.EndsWith("_NUMBERED.pdf"));
            else
            {
                FileList = new string[] { source };
            }

            return FileList;
        }
    }


}
