/*
 * Turns the clipboard contents into a ClipboardFile, checking a bitmap first, then a file-drop
 * list, then text naming an existing file. A bitmap is written to a new PNG in the temp folder,
 * and a file drop or text path is used as it is. A present format with empty or unusable data
 * returns null. No matching format returns a file with Successful left false, and any exception
 * returns one with Successful false and the exception's message.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;
using image = System.Drawing.Image;

namespace Melverix.Linkup.Client.Controls
{
    public static class ClipboardHelper
    {
        public static ClipboardFile GetClipboardFile()
        {
            ClipboardFile file = new ClipboardFile();

            try
            {
                var obj = Clipboard.GetDataObject();

                if (obj.GetDataPresent(DataFormats.Bitmap))
                {
                    BitmapSource bmpSource = Clipboard.GetImage();

                    if (bmpSource == null)
                    {
                        return null;
                    }

                    // Encodes the WPF bitmap as BMP in memory so that System.Drawing can load it
                    // from the stream.
                    MemoryStream ms = new MemoryStream();
                    BmpBitmapEncoder encoder = new BmpBitmapEncoder();
                    encoder.Frames.Add(BitmapFrame.Create(bmpSource));
                    encoder.Save(ms);

                    var img = image.FromStream(ms);
                    //v1.13.54 将img保存成临时文件时，需要保存为PNG或JPEG，不能保存成BMP
                    //直接保存为BMP会报错：System.Runtime.InteropServices.ExternalException:“一般错误”
                    var tempFile = Path.GetTempFileName();
                    var tempFileInfo = new FileInfo(tempFile);
                    tempFile = tempFile.Replace(tempFileInfo.Extension, ".png");
                    File.Move(tempFileInfo.FullName, tempFile);
                    img.Save(tempFile, System.Drawing.Imaging.ImageFormat.Png);
                    img.Dispose();
                    ms.Dispose();

                    file.Successful = true;
                    file.FilePath = tempFile;
                }
                else if (obj.GetDataPresent(DataFormats.FileDrop))
                {
                    StringCollection stringCollection = Clipboard.GetFileDropList();

                    if (stringCollection.Count == 0)
                    {
                        return null;
                    }

                    file.Successful = true;
                    // Only the first of several copied files is used.
                    file.FilePath = stringCollection[0];
                }
                else if (obj.GetDataPresent(DataFormats.Text))
                {
                    string path = (string)obj.GetData(DataFormats.Text);

                    if (string.IsNullOrEmpty(path))
                    {
                        return null;
                    }

                    // Text is accepted only when it names an existing file; other text returns
                    // null.
                    if (!File.Exists(path))
                    {
                        return null;
                    }

                    file.Successful = true;
                    file.FilePath = path;
                }
            }
            catch (Exception ex)
            {
                file.Successful = false;
                file.Message = ex.Message;
            }

            return file;
        }
    }
}
