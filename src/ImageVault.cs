/*
 * Keeps the frames of a multi-row image sequence as one flat row-major list of files, where column
 * c of row r sits at r times the per-row count plus c, and holds decoded images only for the
 * current row. Loading, row creation, column imports, deletions, replacements and swaps all edit
 * that list and its label map through these computed indexes. SwitchCurrentRowIndex changes which
 * row's images are drawn. ImageRowCount must be set before LoadImageFolder, because the per-row
 * count is derived from it. Row switches, deletions, replacements, imports and effect saves take
 * the shared static lock, and a folder watcher forwards new file paths to a callback.
 */
using SpotEditor;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using static System.Environment;
using Color = System.Drawing.Color;

namespace Spotter
{
    class ImageVault:IDisposable
    {
        /// <summary>
        /// Maps each row index to a list of decoded images, which SwitchCurrentRowIndex fills and
        /// uses as the drawing list of the row it switches to.
        /// </summary>
        private class RowDrawingMap:Dictionary<int, List<Image>> { }
        /// <summary>
        /// Per-frame label and delay. A new instance has an empty label and a delay of zero.
        /// </summary>
        public class ImageProperty
        {
            public ImageProperty()
            {
                Label = string.Empty;
                Delay = 0;
            }
            public string Label { get; set; }
            public int Delay { get; set; }
        }
        /// <summary>
        /// Static, so one lock is shared by every vault. Row switches, deletions, replacements,
        /// imports and effect saves hold it while they change the file list or the drawing images.
        /// </summary>
        public static object LOCKROWUPDATE = new object();
        /// <summary>
        /// Every frame of every row in one row-major list: with 4 per row, row 1 column 2 is entry
        /// 6. Placeholder slots may repeat one FileInfo.
        /// </summary>
        private List<FileInfo> _combFileInfoList = new List<FileInfo>();
        /// <summary>
        /// Pixel size of the first image decoded for drawing. It stays empty until then, and
        /// ClearVault does not reset it.
        /// </summary>
        private Size _origImageSize;
        private string _origImagePath = string.Empty;
        private int _imageRowCount;
        /// <summary>
        /// Frames per row, derived from the folder size divided by the row count or from the split
        /// of the first rows created. Imports and column deletions change it.
        /// </summary>
        private int _imageNumPerRow;
        
        private int _currentImageRowIdx = 0;
        private RowDrawingMap _rowDrawingMap = new RowDrawingMap();
        /// <summary>
        /// Decoded images of the current row, indexed by column, so their positions match the
        /// column indexes the methods receive.
        /// </summary>
        private List<Image> _drawingList = new List<Image>();
        /// <summary>
        /// Labels keyed by combined index. Deletions shift the keys so that each label keeps
        /// following its frame.
        /// </summary>
        private Dictionary<int, ImageProperty> _labelMap = new Dictionary<int, ImageProperty>();
        /// <summary>
        /// Format used when effects are saved back. InitImageFormat sets it from the first decoded
        /// image, and it stays Jpeg until then.
        /// </summary>
        private ImageFormat _imageFormat = ImageFormat.Jpeg;

        private CustomFileWatcher _watcher = new CustomFileWatcher();
        /// <summary>
        /// Set by StartFolderMonitor and cleared by StopFolderMonitor. Watcher events that arrive
        /// while it is null are dropped.
        /// </summary>
        private Action<string> _watcherCallback;

        public ImageVault()
        {
            _watcher.CreatedAndReleased += OnFileWatcherCreatedAndReleased;
        }

        /// <summary>
        /// Forwards the full path of each file the watcher reports to the callback, if one is set.
        /// </summary>
        private void OnFileWatcherCreatedAndReleased(object sender, FileSystemEventArgs e)
        {
            if (_watcherCallback != null)
            {
                _watcherCallback(e.FullPath);
            }
        }

        public ImageFormat ImageFormat { get { return _imageFormat; } }

        /// <summary>
        /// The watcher starts before the callback is stored, so an event raised in between finds no
        /// callback and is ignored.
        /// </summary>
        public void StartFolderMonitor(string path, Action<string> callback)
        {
            _watcher.Start(path);
            _watcherCallback = callback;
        }

        public void StopFolderMonitor()
        {
            _watcher.Stop();
            _watcherCallback = null;
        }

        public Size OrigImageSize { get { return _origImageSize; } }

        public string OrigImagePath {
            get { return _origImagePath; }
            set {_origImagePath = value;}
        }

        /// <summary>
        /// Counts every row's frames, placeholders included, not just the current row.
        /// </summary>
        public int ImageCount { get {return _combFileInfoList.Count; }}

        public int ImagesNumPerRow { get { return _imageNumPerRow; } }

        public int ImageRowCount
        {
            get { return _imageRowCount; }
            set {_imageRowCount = value;}

        }

        public int CurrentRowIndex { get { return _currentImageRowIdx; } }

        /// <summary>
        /// Checks the index against the whole list, then by default shifts it into the current row:
        /// row 2 with 5 per row turns index 3 into 13. Returns null when either index falls outside
        /// the list. With the flag off, the index is used as a combined index.
        /// </summary>
        public FileInfo GetFileInfoFromImageIndex(int index, bool calcAdjusteddRowIndex = true)
        {
            if (index < 0 || index > _combFileInfoList.Count-1)
            {
                return null;
            }

            if (calcAdjusteddRowIndex)
            {
                int adjustedRow = GetAdjustedImageIndex(index);
                if (adjustedRow < _combFileInfoList.Count)
                {
                    return _combFileInfoList[adjustedRow];
                }
            }
            else
            {
                return _combFileInfoList[index];
            }

            return null;
        }

        /// <summary>
        /// Converts a column of the current row to a combined index.
        /// GetAdjustedImageIndexFromRowIndex does the same for any row.
        /// </summary>
        public int GetAdjustedImageIndex(int index)
        {
            return (_currentImageRowIdx * _imageNumPerRow) + index;
        }

        public int GetAdjustedImageIndexFromRowIndex(int index, int rowIndex)
        {
            return (rowIndex * _imageNumPerRow) + index;
        }

        public List<FileInfo> CombinedFileInfos { get { return _combFileInfoList; } }

        /// <summary>
        /// With a single row this returns the live list itself, so edits to it change the vault.
        /// Otherwise it copies entries start through end, e.g. 4 to 7 for current row 1 with 4 per
        /// row.
        /// </summary>
        public List<FileInfo> CurrentRowFileInfos
        {
            get
            {
                if (_imageRowCount == 1)
                {
                    return _combFileInfoList;
                }
                else if (_combFileInfoList.Count > 0)
                {
                    List<FileInfo> tempList = new List<FileInfo>();
                    int startIdx = GetAdjustedImageIndex(0);
                    int endIdx = GetAdjustedImageIndex(_imageNumPerRow-1);
                    for (int i = startIdx; i <= endIdx; i++)
                    {
                        tempList.Add(_combFileInfoList[i]);
                    }
                    
                    return tempList;
                }
                return new List<FileInfo>();
            }
        }

        public List<Image> DrawingImages { get { return _drawingList; } }

        /// <summary>
        /// Returns the index of the first entry whose file name occurs anywhere in the given
        /// string, or -1 for an empty string or no match. Because this is a substring test, list
        /// order decides between names that both occur.
        /// </summary>
        public int GetPreloaderImageIndex(string preladerImage)
        {
            if(preladerImage.Length > 0)
            {
                int index = 0;
                foreach (FileInfo info in _combFileInfoList)
                {
                    if (preladerImage.Contains(info.Name))
                    {
                        return index;
                    }
                    index += 1;
                }
            }

            return -1;
        }

        /// <summary>
        /// Joins the image folder's own name and the file name, so a folder named frames and the
        /// file 3.jpg give frames/3.jpg. An empty list gives an empty string.
        /// </summary>
        public string GetImageXMLPathFromIndex(int imageIndex)
        {
            if (_combFileInfoList.Count > 0)
            {
                FileInfo info = _combFileInfoList[imageIndex];
                DirectoryInfo dirInfo = new DirectoryInfo(_origImagePath);
                return dirInfo.Name + "/" + info.Name;
            }

            return string.Empty;
        }

        /// <summary>
        /// Stores the label under the index as given, with no bounds check or row shift, unlike
        /// SetLabelForImageIndex.
        /// </summary>
        public void AssigneImageLabel(int index, ImageProperty prop)
        {
            _labelMap[index] = prop;
        }

        /// <summary>
        /// Shifts the column index into the current row before storing, so the key is the combined
        /// index that deletions later remap.
        /// </summary>
        public void SetLabelForImageIndex(int index, ImageProperty prop)
        {
            if (index < 0 || index > _combFileInfoList.Count-1)
            {
                return;
            }
            int adjustedIndex = GetAdjustedImageIndex(index);
            _labelMap[adjustedIndex] = prop;
        }

        /// <summary>
        /// A missing label yields a fresh default instance that is not stored, so changes to it are
        /// lost unless passed back through SetLabelForImageIndex.
        /// </summary>
        public ImageProperty GetLabelForImageIndex(int index, bool calcAdjusteddRowIndex)
        {
            if (index < 0 || index > _combFileInfoList.Count-1)
            {
                return null;
            }
            int adjustIndex = calcAdjusteddRowIndex ? GetAdjustedImageIndex(index) : index;
            ImageProperty label = null;
            if(!_labelMap.TryGetValue(adjustIndex, out label))
            {
                return new ImageProperty();
            }
          
            return label;
        }

        //Used when deleting an image row
        public void RemoveLabelByIndex(int index)
        {
            // Removes the entry only when one exists with a non-null value. A null entry stays in
            // the map.
            ImageProperty label = null;
            if (_labelMap.TryGetValue(index, out label))
            {
                    if (label != null)
                    {
                        _labelMap.Remove(index);
                    }
            }
        }

        /// <summary>
        /// Returns the values in the map's enumeration order, which is not guaranteed to follow
        /// frame order.
        /// </summary>
        public List<ImageProperty> GetAllImageLabels()
        {
            return _labelMap.Values.ToList();
        }

        /// <summary>
        /// Orders files by the number formed from all digits in their names: frame12.jpg gives 12,
        /// so it sorts after frame9.jpg. A name with no digits counts as 0.
        /// </summary>
        public class FileInfoComparer:IComparer<FileInfo>
        {
            public int Compare(FileInfo info1, FileInfo info2)
            {
                double result = ExtractFileNumbers(info1.Name) - ExtractFileNumbers(info2.Name);
                if (result > 0)
                { return 1; }
                else if (result == 0)
                { return 0; }
                else
                    return -1;
            }
        }
        /// <summary>
        /// Decodes the new row's files before taking the lock, so the file reads do not hold it,
        /// and skips slots past the list end. Under the lock the old row's images are disposed and
        /// the new row's list from the row map becomes the drawing list, so the row index must
        /// exist in the map.
        /// </summary>
        public void SwitchCurrentRowIndex(int newRowIndex)
        {
            if (newRowIndex < 0)
            {
                return;
            }

            int startIdx = GetAdjustedImageIndexFromRowIndex(0, newRowIndex);
            int endIdx = GetAdjustedImageIndexFromRowIndex(_imageNumPerRow-1, newRowIndex);
            List<Image> tempList = new List<Image>();
            for(int m = startIdx; m <= endIdx; m++)
            {
                if(_combFileInfoList.Count > m)
                { 
                    FileInfo info = _combFileInfoList[m];
                    Image img = CreateSafeImage(info.FullName);
                    tempList.Add(img);
                }
            }

            lock (LOCKROWUPDATE)
            {
                foreach(Image img in _drawingList)
                {
                    img.Dispose();
                }

                _drawingList.Clear();
                _currentImageRowIdx = newRowIndex;
                _drawingList = _rowDrawingMap[_currentImageRowIdx];
                _drawingList.AddRange(tempList);
            }
        }

        /// <summary>
        /// Derives the per-row count by integer division, so 13 images in 3 rows give 4 per row,
        /// and adds an empty image list for each row. A row count of 0 leaves everything as it was.
        /// Dictionary.Add throws on an existing row, so the map must be cleared first, as
        /// LoadImageFolder does through ClearVault.
        /// </summary>
        public void InitMultiRowCounts(int totalNumImages)
        {
            if (_imageRowCount == 0) { return; }
            _imageNumPerRow = totalNumImages/ _imageRowCount;
            for (int m = 0; m < _imageRowCount; m++)
            {
                _rowDrawingMap.Add(m, new List<Image>());
            }
            _drawingList = _rowDrawingMap[0];
        }

        /// <summary>
        /// Image.FromFile keeps the file open until the image is disposed. For that reason
        /// ApplyEffectsToImage releases the drawing image before saving.
        /// </summary>
        private Image CreateSafeImage(String fullPath)
        {
            return Image.FromFile(fullPath);
        }

        /// <summary>
        /// Saves a copy of the embedded placeholder bitmap as dummy.png in the image folder and
        /// returns one shared FileInfo for it, repeated dummyCount times. The clone is what gets
        /// saved and disposed, leaving the resource object untouched.
        /// </summary>
        private List<FileInfo> CreateDummyReplaceList(int dummyCount)
        {
            var dummyInfo = new FileInfo(Path.Combine(OrigImagePath, "dummy.png"));
            Bitmap bmpCopy = (Bitmap)Spotter.Properties.Resources.dummy_replace.Clone();
            bmpCopy.Save(dummyInfo.FullName);
            bmpCopy.Dispose();
            List<FileInfo> tempList = new List<FileInfo>();
            for (int m = 0; m < dummyCount; m++)
            {
                tempList.Add(dummyInfo);
            }

            return tempList;
        }

        /// <summary>
        /// The indexes are columns of a row, and the same columns are removed from every row so
        /// that all rows keep one length.
        /// </summary>
        public void DeleteImagesFromSelection(int[] deleteIdxArray)
        {
            if (deleteIdxArray.Length == 0)
            {
                return;
            }

            // Collects the combined indexes for every row: column 1 with 4 per row in 2 rows gives
            // 1 and 5. After those are removed, a label at 6 is remapped to 6 - 2 = 4, which is
            // row 1 column 1 of the new 3-per-row layout.
            List<int> tempIdxList = new List<int>();
            for(int row = 0; row < _imageRowCount; row++)
            {
                foreach(int idx in deleteIdxArray)
                {
                    int index = GetAdjustedImageIndexFromRowIndex(idx, row);
                    tempIdxList.Add(index);
                    RemoveLabelByIndex(index);
                }
            }
            // The labels of the frames left move down with them, by the deleted frames before them.
            _labelMap = _labelMap.ToDictionary(label => label.Key - tempIdxList.Count(index => index < label.Key), label => label.Value);

            lock (LOCKROWUPDATE)
            {
                // Entries are removed by position, last first, because placeholder entries share
                // one FileInfo. The files stay in the images folder.
                foreach (int index in tempIdxList.OrderByDescending(i => i))
                {
                    _combFileInfoList.RemoveAt(index);
                }

                _imageNumPerRow -= deleteIdxArray.Length;

                // Images are gathered by column first and then removed by reference. Removing them
                // by position one at a time would shift the later columns.
                List<Image> tempDrawingList = new List<Image>();
                foreach (int dIdx in deleteIdxArray)
                {
                    tempDrawingList.Add(_drawingList[dIdx]);
                }

                foreach (Image img in tempDrawingList)
                {
                    _drawingList.Remove(img);
                    img.Dispose();
                }
            }
        }

        //Used to replace images from the selection box
        public void ReplaceImagesFromSelection(int[] replaceIdxArray, List<FileInfo> imageFileInfoList)
        {
             // Supplying no files, or more files than selected slots, does nothing.
             if (imageFileInfoList.Count == 0 || imageFileInfoList.Count > replaceIdxArray.Length)
             {
                return;
             }
            //Convert selection box index to original index and image vault index and replace
            int dIndex = 0;
            lock (LOCKROWUPDATE)
            {
                // Files are used in a cycle until every selected slot is filled: 5 slots and files
                // A, B give A, B, A, B, A. Each slot's entry in the current row is replaced, and
                // its drawing image is disposed and reloaded from the new file.
                while(dIndex < replaceIdxArray.Length)
                {
                    foreach (FileInfo info in imageFileInfoList)
                    {
                        if (dIndex >= replaceIdxArray.Length)
                        {
                            break;
                        }
                        int selUIIndex = replaceIdxArray[dIndex];
                        int adjustIdx = GetAdjustedImageIndex(selUIIndex); 
                        _combFileInfoList[adjustIdx] = info;
                        _drawingList[selUIIndex].Dispose();
                        _drawingList[selUIIndex] = CreateSafeImage(info.FullName);
                        dIndex++;
                    }
                }
            }
        }

        //Used to query a folder and create additional rows
        public void CreateExtraRowsFromFolder(int rowCount, List<FileInfo> imageFileInfoList)
        {
            // Splits the files evenly over rowCount rows by integer division. Fewer files than
            // rows gives zero per row, and then nothing is done. Files left over beyond the equal
            // shares are not used.
            int totalImages = imageFileInfoList.Count/rowCount;
            if (totalImages < 1 )
            {
                return;
            }

            imageFileInfoList.Sort(new FileInfoComparer());
            List<FileInfo> dummyList = null;
            // An empty vault takes the share as its per-row count. Otherwise a shorter share is
            // padded with placeholders, and a longer one is cut to the existing per-row count.
            if (this._imageRowCount == 0 && _imageNumPerRow == 0)
            {
                _imageNumPerRow = totalImages;
            }
            if (totalImages< _imageNumPerRow)
            {
                dummyList = CreateDummyReplaceList(_imageNumPerRow - totalImages);
            }
            else if (totalImages> _imageNumPerRow)
            {
                totalImages = _imageNumPerRow;
            }

            lock (LOCKROWUPDATE)
            {
                for (int r = 0; r < rowCount; r++)
                {
                    // Each new row starts after all existing and already-added rows, so with 2
                    // rows of 4 the first new row starts at 8. Its placeholders are appended at
                    // the list end, which is also the end of that row because it is the last row
                    // built so far.
                    int finalInsertIdx = (_imageNumPerRow * (r+_imageRowCount));
                    _combFileInfoList.InsertRange(finalInsertIdx, imageFileInfoList.GetRange(totalImages * r, totalImages));
                    if(dummyList != null)
                    {
                        _combFileInfoList.AddRange(dummyList);
                    }
                    _rowDrawingMap.Add(r+_imageRowCount, new List<Image>());
                }
                _imageRowCount += rowCount;

                List<Image> tempList = new List<Image>();
                // Only the first rows of an empty vault are loaded for drawing. When rows already
                // existed, the current row stays as it is and the new rows load on a switch.
                foreach (FileInfo info
                    in _combFileInfoList.GetRange(0, _imageRowCount == rowCount ? _imageNumPerRow : 0))
                {
                    Image img = CreateSafeImage(info.FullName);
                    tempList.Add(img);

                    // Only the first image decoded sets the original size and the save format.
                    if (_origImageSize.IsEmpty || _origImageSize.Width == -1)
                    {
                        _origImageSize = new Size(img.Width, img.Height);
                        InitImageFormat(info.FullName);
                    }
                }

                _drawingList.InsertRange(0, tempList);
            }
        }

        //Used to ADD more images from the selection box
        //Add to the end of selection + increase all other rows
        public void ImportImagesFromSelection(int insertIndex, List<FileInfo> imageFileInfoList)
        {
            // Adds the files as new columns at insertIndex in every row, so rows keep one length.
            // The current row gets the files and every other row gets the same number of
            // placeholders.
            imageFileInfoList.Sort(new FileInfoComparer());
            List<FileInfo> dummyReplaceList = null;
            // With one row there are no other rows to fill, so no placeholder file is written.
            if (_imageRowCount > 1)
            {
                dummyReplaceList = CreateDummyReplaceList(imageFileInfoList.Count);
            }
            
            int newNumPerRow = _imageNumPerRow + imageFileInfoList.Count;

            lock (LOCKROWUPDATE)
            {
                for (int m = 0; m < _imageRowCount; m++)
                {
                    // Positions use the new row length because earlier rows have already grown.
                    // With 3 per row, 2 rows and 2 files at column 1, the inserts go at 1 and then
                    // at 5 + 1 = 6, which is the old row 1 column 1 shifted by 2.
                    int insertIdx = (newNumPerRow * m) + insertIndex;
                    _combFileInfoList.InsertRange(
                        insertIdx,
                        m == _currentImageRowIdx ? imageFileInfoList : dummyReplaceList
                    );
                }

                // Only the current row is drawn, so only its new files are decoded. The per-row
                // count is updated last, still under the lock.
                List<Image> tempList = new List<Image>();
                foreach(FileInfo info in imageFileInfoList)
                {
                    Image img = CreateSafeImage(info.FullName);
                    tempList.Add(img);

                    if (_origImageSize.IsEmpty || _origImageSize.Width == -1)
                    {
                        _origImageSize = new Size(img.Width, img.Height);
                        InitImageFormat(info.FullName);
                    }
                }
                
                _drawingList.InsertRange(insertIndex, tempList);
                 _imageNumPerRow = newNumPerRow;
            }
        }

        /// <summary>
        /// Removes a whole row's entries and labels, moves later labels down by one row's worth of
        /// keys, and clamps the current row to the last row left. Returns the new last row index,
        /// which is -1 when no rows remain.
        /// </summary>
        public int DeleteRow(int rowIndex)
        {
            if (_imageRowCount < 1)
            {
                return -1;
            }

            int startIdx = GetAdjustedImageIndexFromRowIndex(0, rowIndex);
            for (int m = startIdx; m < startIdx+_imageNumPerRow; m++)
            {
                RemoveLabelByIndex(m);
            }
            // The labels of the rows after it move down a row with their frames.
            _labelMap = _labelMap.ToDictionary(label => label.Key > startIdx ? label.Key - _imageNumPerRow : label.Key, label => label.Value);

            lock (LOCKROWUPDATE)
            {
                _combFileInfoList.RemoveRange(startIdx, _imageNumPerRow);

                _imageRowCount -= 1;
                // If row 3 is current and the vault drops to 3 rows, row 2 becomes current. With
                // no rows left, row 0 becomes current.
                _currentImageRowIdx = Math.Min(_currentImageRowIdx, Math.Max(_imageRowCount - 1, 0));
            }

            if (_imageRowCount == 0)
            {
                ClearVault();
                _drawingList.Clear();
                _imageNumPerRow = 0;
            }
            else
            {
                // The row map is rebuilt with empty lists keyed 0 to count - 1, so a later
                // SwitchCurrentRowIndex finds every remaining row.
                _rowDrawingMap.Clear();
                for (int m = 0; m < _imageRowCount; m++)
                {
                    _rowDrawingMap.Add(m, new List<Image>());
                }
            }

            return (_imageRowCount - 1);
        }

        /// <summary>
        /// Appends placeholder entries for whole rows, so 4 per row and 2 extra rows add 8 entries
        /// sharing one FileInfo. It also registers an empty image list for each new row and decodes
        /// nothing.
        /// </summary>
        public void AddEmptyRows(int extraRowCount)
        {
            var dummyList = CreateDummyReplaceList(_imageNumPerRow * extraRowCount);
            _combFileInfoList.AddRange(dummyList);

            for (int m = _imageRowCount; m < _imageRowCount + extraRowCount; m++)
            {
                _rowDrawingMap.Add(m, new List<Image>());
            }

            _imageRowCount += extraRowCount;
        }

        /// <summary>
        /// Moves a column of the current row one place toward the start. Column 0 cannot move.
        /// </summary>
        public void MoveImageIndexUp(int movingIdx)
        {
            if (movingIdx <= 0)
            {
                return;
            }
            SwapImageIndexes(movingIdx, movingIdx-1);
        }

        /// <summary>
        /// Refuses the last column, as judged by the per-row count.
        /// </summary>
        public void MoveImageIndexDown(int movingIdx)
        {
            if (movingIdx >= (_imageNumPerRow - 1))
            {
                return;
            }
            SwapImageIndexes(movingIdx, movingIdx+1);
        }

        /// <summary>
        /// Swaps both the combined entries and the drawing images, so the file list and the drawn
        /// images keep the same column order.
        /// </summary>
        private void SwapImageIndexes(int index1, int index2)
        {
            int adjIdx1 = GetAdjustedImageIndex(index1);
            int adjIdx2 = GetAdjustedImageIndex(index2);
            FileInfo firstInfo = _combFileInfoList[adjIdx1];
            FileInfo secondInfo = _combFileInfoList[adjIdx2];
           
            Image drawImage1 = _drawingList[index1];
            Image drawImage2 = _drawingList[index2];

            _combFileInfoList[adjIdx1] = secondInfo;
            _combFileInfoList[adjIdx2] = firstInfo;
            _drawingList[index1] = drawImage2;
            _drawingList[index2] = drawImage1;
        }

        /// <summary>
        /// Appends to the end of the list and decodes the image only while the drawing list is
        /// shorter than one row. During loading, this means only the first row's files are drawn.
        /// </summary>
        public void AddNewImage(string fullPath)
        {
            FileInfo newInfo = new FileInfo(fullPath);
            this._combFileInfoList.Add(newInfo);
            if(_drawingList.Count < _imageNumPerRow)
            {
                Image img = CreateSafeImage(newInfo.FullName);
                _drawingList.Add(img);

                if (_origImageSize.IsEmpty || _origImageSize.Width == -1)
                {
                    _origImageSize = new Size(img.Width, img.Height);
                    InitImageFormat(fullPath);
                }
            }
        }

        /// <summary>
        /// Clears the vault, reads the folder's image files through the helper, optionally sorts
        /// them by file-name number, and skips hidden files. False means the folder had no image
        /// files at all, so a folder holding only hidden files still returns true.
        /// </summary>
        public bool LoadImageFolder(bool orderByFileNameNumbers)
        {
            ClearVault();
            var dirInfo = new DirectoryInfo(_origImagePath);
            FileInfo[] imageFiles = FileHelpers.GetImageFilesFromDirInfo(dirInfo);

            if (imageFiles.Length == 0)
            {
                return false;
            }

            if (orderByFileNameNumbers)
            {
                Array.Sort(imageFiles, new FileInfoComparer());
            }

            var results = imageFiles.Select(f => f).Where(
                        f =>
                        {
                            return (f.Attributes & FileAttributes.Hidden) == 0;
                        }
            );

            InitMultiRowCounts(results.Count());
            foreach (var info in results)
            {
                AddNewImage(info.FullName);
            }

            return true;
        }

        /// <summary>
        /// Disposes every image held in the row map, empties the file list and the map, and resets
        /// to row 0. Row counts, labels, the original size and the save format are left as they
        /// are.
        /// </summary>
        public void ClearVault()
        {
            foreach (List<Image> lst in _rowDrawingMap.Values)
            {
                foreach (Image drawImg in lst)
                {
                    drawImg.Dispose();
                }
                lst.Clear();
            }
            _rowDrawingMap.Clear();

            _combFileInfoList.Clear();
            _currentImageRowIdx = 0;
        }

        /// <summary>
        /// Processes every entry of every row in order, placeholders included, and reports each
        /// index after its file is saved.
        /// </summary>
        public void ApplyImageEffectsToAll(ImageEffects effects, Action<int> imageEffectProcessedCallback)
        {
            for (int m = 0; m < _combFileInfoList.Count; m++)
            {
                ApplyEffectsToImage(m, effects);
                imageEffectProcessedCallback(m);
            }
        }

        public void ApplyImageEffectsToSingle(int fileInfoIndex, ImageEffects effects)
        {
            ApplyEffectsToImage(fileInfoIndex, effects);
        }

        /// <summary>
        /// Renders every effect except paths into the file itself and saves it in the project's
        /// format; a frame of the current row is reloaded for drawing.
        /// </summary>
        void ApplyEffectsToImage(int fileInfoIdx, ImageEffects effects)
        {
            FileInfo info = _combFileInfoList[fileInfoIdx];
            Bitmap bitmap;
            // The file is read through memory so it is not locked, and it is copied to 32 bpp ARGB
            // because the effects work on 4-byte pixels (JPEGs load as 24 bpp).
            using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(info.FullName)))
            using (Image source = Image.FromStream(stream))
            {
                bitmap = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.DrawImage(source, 0, 0, source.Width, source.Height);
                }
            }
            // Paths stay in the project as effects, so they are not burned in.
            bitmap = effects.Render(info.Name, bitmap, false, true);

            lock (LOCKROWUPDATE)
            {
                // The drawing image keeps its file open, so it is released before the save.
                int drawIdx = fileInfoIdx - GetAdjustedImageIndex(0);
                bool inCurrentRow = drawIdx >= 0 && drawIdx < _drawingList.Count;
                if (inCurrentRow)
                {
                    _drawingList[drawIdx].Dispose();
                }
                // Saved in the vault's format, taken from the first decoded image, even when this
                // file's extension names a different one.
                bitmap.Save(info.FullName, _imageFormat);
                bitmap.Dispose();
                if (inCurrentRow)
                {
                    _drawingList[drawIdx] = CreateSafeImage(info.FullName);
                }
            }
        }

        /// <summary>
        /// Removes every non-digit and parses the rest, so img_01_v2.jpg gives 12. A name with no
        /// digits leaves an empty string, which fails to parse and yields 0.
        /// </summary>
        private static double ExtractFileNumbers(string expr)
        {
            try 
            {
                expr = string.Join(null, Regex.Split(expr, "[^\\d]"));
                return double.Parse(expr);
            }
            catch (Exception) 
            { 
                return 0;
            }
        }

        /// <summary>
        /// Lower-cases the extension and picks Png or Jpeg by substring. Any other extension keeps
        /// the current format.
        /// </summary>
        void InitImageFormat(string imagePath)
        {
            string ext = Path.GetExtension(imagePath).ToLower();

            if (ext.Contains("png"))
            {
                _imageFormat = ImageFormat.Png;
            }
            else if (ext.Contains("jpg") || ext.Contains("jpeg"))
            {
                _imageFormat = ImageFormat.Jpeg;
            }
        }

        /// <summary>
        /// Releases all row images through ClearVault.
        /// </summary>
        public void Dispose()
        {
            ClearVault();
        }
    }
}
