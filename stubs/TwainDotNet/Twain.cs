// Stand-in for the TwainDotNet library: no TWAIN driver is used. It offers one source, a folder of
// pages named by the environment variable SELNODEX_SCAN_DIR; a scan delivers each picture file in it
// (sorted by name) as one page. Without that folder no scanner is connected and the constructor throws.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TwainDotNet
{
    public interface IWindowsMessageHook
    {
        Form Form { get; }
    }

    public class AreaSettings
    {
    }

    public class ResolutionSettings
    {
        public static readonly ResolutionSettings ColourPhotocopier = new ResolutionSettings();
    }

    public class ScanSettings
    {
        public bool? UseDocumentFeeder { get; set; }
        public bool ShowTwainUI { get; set; }
        public bool? ShowProgressIndicatorUI { get; set; }
        public bool? UseDuplex { get; set; }
        public ResolutionSettings Resolution { get; set; }
        public AreaSettings Area { get; set; }
        public bool ShouldTransferAllPages { get; set; }
    }

    public class TransferImageEventArgs : EventArgs
    {
        public TransferImageEventArgs(Bitmap image)
        {
            Image = image;
        }

        public Bitmap Image { get; private set; }
    }

    public class ScanningCompleteEventArgs : EventArgs
    {
    }

    public class Twain
    {
        public const string FolderVariable = "SELNODEX_SCAN_DIR";
        public const string FolderSourceName = "文件夹扫描仪";

        private static readonly string[] PictureExtensions = { ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tif", ".tiff" };
        private readonly IWindowsMessageHook _hook;
        private readonly string _folder;
        private string _source;

        public Twain(IWindowsMessageHook messageHook)
        {
            _folder = Environment.GetEnvironmentVariable(FolderVariable);
            if (string.IsNullOrEmpty(_folder) || !Directory.Exists(_folder))
            {
                throw new InvalidOperationException("没有扫描仪：" + FolderVariable + " 未指向存在的文件夹");
            }
            _hook = messageHook;
        }

        public event EventHandler<TransferImageEventArgs> TransferImage;
        public event EventHandler<ScanningCompleteEventArgs> ScanningComplete;

        public IList<string> SourceNames
        {
            get { return new[] { FolderSourceName }; }
        }

        public void SetScanSource(string name)
        {
            if (name != FolderSourceName)
            {
                throw new ArgumentException("找不到扫描源：" + name);
            }
            _source = name;
        }

        /// <summary>
        /// Returns at once; the pages then arrive one by one on the UI thread of the hooked form,
        /// followed by ScanningComplete.
        /// </summary>
        public void StartScanning(ScanSettings settings)
        {
            if (_source == null)
            {
                throw new InvalidOperationException("未选择扫描源");
            }
            var files = Directory.GetFiles(_folder)
                .Where(f => PictureExtensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .OrderBy(f => Path.GetFileName(f), StringComparer.OrdinalIgnoreCase)
                .ToList();
            foreach (var file in files)
            {
                _hook.Form.BeginInvoke(new Action(() =>
                {
                    // A copy, so the file is not locked while the receiver holds the page.
                    Bitmap page;
                    using (var image = Image.FromFile(file))
                    {
                        page = new Bitmap(image);
                    }
                    TransferImage?.Invoke(this, new TransferImageEventArgs(page));
                }));
            }
            _hook.Form.BeginInvoke(new Action(() => ScanningComplete?.Invoke(this, new ScanningCompleteEventArgs())));
        }
    }
}
