/*
 * Handles macOS open-file requests for the main form: only existing files with a .wr360 extension,
 * compared case-insensitively, are accepted, and they go to the form's delayed loader unless the
 * form title shows them as already open.
 */
using AppKit;
using Foundation;
using System;
using System.IO;


namespace Spotter
{
    public class ApplicationDelegate : NSApplicationDelegate
    {

        SpotterForm _form;


        public ApplicationDelegate(SpotterForm form) : base()
        {
            this._form = form;
        }


        public override bool OpenFile(NSApplication sender, string filename)
        {
            if (string.Compare(Path.GetExtension(filename), ".wr360", true) != 0)
                return false;

            if (File.Exists(filename) == false)
                return false;

            //already opened?
            string[] parts = _form.Text.Split('~');
            // The title is read as "name ~ file". If the trimmed text after the first '~' occurs
            // anywhere in the path, the file counts as open and is not reloaded.
            if (parts.Length > 1)
            {
                if (filename.IndexOf(parts[1].Trim()) >= 0)
                    return true;
            }


            _form.XamarinDelayLoad(filename);


            return true;
        }



    }
}
