/*
 * Holds one row of a video download list, which is either a single video or a playlist header
 * whose title shows its entry count. Every settable property except IsDownloaded raises
 * PropertyChanged with its own name, or with "IsSelected" for IsSelectedSilent, so a bound view
 * can refresh. Selection can change in two ways: IsSelected also sets the SelectedChanged flag,
 * and IsSelectedSilent does not. An item can point at another item through ParentPlaylistItem.
 */
using System.Windows;
using System.ComponentModel;

namespace VideoDownloadFileListData
{
    public class VideoDownloadFileListItem : INotifyPropertyChanged
    {       
        private string m_sVideoTitle;
        private string m_sVideoPageLink;
        private string m_sVideoDownloadLink;
        private string m_sTargetPath;
        private string m_sFileFormat;
        private string m_sFileSize;
        private string m_sActualFileSize;

        private bool isselected;
        private bool m_bIsDownloaded;
        private bool m_bIsPlaylist;
        private bool m_bIsCollapsed;
        private bool m_bSelectedChanged;
        private int m_nNumberOfPlaylistEntries;

        private VideoDownloadFileListItem m_parentPlaylistItem;
        private Visibility visiblestate;
        private string node;
        private double progressvalue;
        /// <summary>
        /// Keeps the bare playlist title apart from VideoTitle so the shown title can be rebuilt
        /// whenever the count changes; the empty default means setting a count on a non-playlist
        /// item gives a title like ": 3 Videos".
        /// </summary>
        private string m_sPlainPlaylistTitle = "";
        public event PropertyChangedEventHandler PropertyChanged;


        // constructor
        public VideoDownloadFileListItem() { }

        /// <summary>
        /// The plain title must be stored before NumberOfPlaylistEntries is set, because that
        /// setter builds VideoTitle from it; for example "Mix" with 12 entries becomes "Mix: 12
        /// Videos".
        /// </summary>
        public VideoDownloadFileListItem(string sPlaylistTitle, string sPlaylistLink, int nNumberOfEntries)
        {
            m_sPlainPlaylistTitle = sPlaylistTitle;
            VideoPageLink = sPlaylistLink;
            NumberOfPlaylistEntries = nNumberOfEntries;
            IsCollapsed = false;
            IsPlaylist = true;
            // Writing the field instead of IsSelected starts the item selected without setting
            // SelectedChanged.
            isselected = true; // don't change!
        }

        /// <summary>
        /// Assigns fields directly, so no PropertyChanged is raised; TargetPath, FileSize and
        /// ActualFileSize stay null until set.
        /// </summary>
        public VideoDownloadFileListItem(string sTitle, string sLink, string sDownloadLink, string sFileFormat)
        {
            m_sVideoTitle = sTitle;
            m_sVideoPageLink = sLink;
            m_sVideoDownloadLink = sDownloadLink;
            m_sFileFormat = sFileFormat;
            isselected = true; // don't change!
        }

        /// <summary>
        /// For a playlist item this returns the composed title, such as "Mix: 12 Videos", not the
        /// plain playlist title.
        /// </summary>
        public override string ToString()
        {
            return m_sVideoTitle.ToString();
        }

        public Visibility Visibility
        {
            get { return visiblestate; }
            set { visiblestate = value;
                OnPropertyChanged("Visibility"); }
        }

        public string VideoTitle
        {
            get { return m_sVideoTitle; }
            set {
                m_sVideoTitle = value;
                OnPropertyChanged("VideoTitle");
            }
        }

        public string VideoPageLink
        {
            get { return m_sVideoPageLink; }
            set {
                m_sVideoPageLink = value;
                OnPropertyChanged("VideoPageLink");
            }
        }

        public string TargetPath
        {
            get { return m_sTargetPath; }
            set {
                m_sTargetPath = value;
                OnPropertyChanged("TargetPath");
            }
        }

        public string FileFormat
        {
            get { return m_sFileFormat; }
            set {
                m_sFileFormat = value;
                OnPropertyChanged("FileFormat");
            }
        }

        public string FileSize
        {
            get { return m_sFileSize; }
            set {
                m_sFileSize = value;
                OnPropertyChanged("FileSize");
            }
        }

        public string ActualFileSize
        {
            get { return m_sActualFileSize; }
            set
            {
                m_sActualFileSize = value;
                OnPropertyChanged("ActualFileSize");
            }
        }

        public string VideoDownloadLink
        {
            get { return m_sVideoDownloadLink; }
            set {
                m_sVideoDownloadLink = value;
                OnPropertyChanged("VideoDownloadLink");
            }
        }

        /// <summary>
        /// Sets m_bSelectedChanged by field, so only "IsSelected" is announced and no
        /// "SelectedChanged" notification is raised.
        /// </summary>
        public bool IsSelected
        {
            get { return isselected; }
            set {
                isselected = value;
                m_bSelectedChanged = true;
                OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// Changes the same selection state and sends the same "IsSelected" notification as
        /// IsSelected, but leaves SelectedChanged as it was, so a change made here is not recorded
        /// as a selection change.
        /// </summary>
        public bool IsSelectedSilent
        {
            get { return isselected; }
            set
            {
                isselected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// Setting this property, for example back to false, does raise its own notification,
        /// unlike the flag write inside IsSelected.
        /// </summary>
        public bool SelectedChanged
        {
            get { return m_bSelectedChanged; }
            set {
                m_bSelectedChanged = value;
                OnPropertyChanged("SelectedChanged");
            }
        }

        /// <summary>
        /// No notification is raised here, so a bound view is not told when this value changes.
        /// </summary>
        public bool IsDownloaded
        {
            get { return m_bIsDownloaded; }
            set {
                m_bIsDownloaded = value;
            }
        }

        public bool IsPlaylist
        {
            get { return m_bIsPlaylist; }
            set {
                m_bIsPlaylist = value;
                OnPropertyChanged("IsPlaylist");
            }
        }

        public bool IsCollapsed
        {
            get { return m_bIsCollapsed; }
            set {
                m_bIsCollapsed = value;
                OnPropertyChanged("IsCollapsed");
            }
        }

        /// <summary>
        /// Setting the count also replaces VideoTitle, so listeners get "VideoTitle" first and then
        /// "NumberOfPlaylistEntries".
        /// </summary>
        public int NumberOfPlaylistEntries
        {
            get { return m_nNumberOfPlaylistEntries; }
            set
            {
                m_nNumberOfPlaylistEntries = value;
                VideoTitle = m_sPlainPlaylistTitle + ": " + m_nNumberOfPlaylistEntries.ToString() + " Videos";
                OnPropertyChanged("NumberOfPlaylistEntries");
            }
        }

        public double ProgressValue
        {
            get { return progressvalue; }
            set {
                progressvalue = value;
                OnPropertyChanged("ProgressValue");
            }
        }

        public string TitleNode
        {
            get { return node; }
            set {
                node = value;
                OnPropertyChanged("TitleNode");
            }
        }

        /// <summary>
        /// Holds a reference to another item of the same type; setting it to null clears the link.
        /// </summary>
        public VideoDownloadFileListItem ParentPlaylistItem
        {
            get { return m_parentPlaylistItem; }
            set
            {
                m_parentPlaylistItem = value;
                OnPropertyChanged("ParentPlaylistItem");
            }
        }

        /// <summary>
        /// The handler is copied to a local first so that a subscriber removed between the null
        /// test and the call cannot make the call fail.
        /// </summary>
        protected void OnPropertyChanged(string info)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
