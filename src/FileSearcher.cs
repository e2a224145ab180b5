using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Man.Windows.Tools;

// <summary>
// 지정한 경로 아래의 디렉토리와 파일을 패턴으로 검색하여 계층 구조의 결과를 만든다.
// SearchOption에 따라 최상위만 또는 모든 하위 디렉토리를 검색한다.
// </summary>
[DefaultProperty("DirectoryFullName")]
sealed partial class FileSearcher : Component     
{

    #region " 생성자/소멸자"
   

    // <summary>
    // 새로운 인스턴스를 생성한다.
    // <summary>
    public FileSearcher()
        : base()
    {
        // Defaults are search everything, top level only, and the default file pattern for both
        // the directory and file patterns.
        InitializeComponent();

        // 변수 초기화   
        mvContent = string.Empty;
        mvFileType = SearchKind.All;
        mvSearchOption = System.IO.SearchOption.TopDirectoryOnly;
        // The directory pattern starts as the default file pattern, not constPattern2.
        // constPattern2 is used only when a null pattern is passed.
        mvComment = constPattern;
        mvSearch = constPattern;
        mvFileSystemSearcherInfoCollection = null;
        mbStop = false;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
    }

    #endregion

    #region " 속성 "
    
    // <summary>
    // 디렉토리 패턴을 조회한다
    // </summary>
    public string GetDirectoryPattern()
    {
        return mvComment;
    }

    // <summary>
    // 디렉토리 패턴을 설정한다.
    // </summary>
    public void SetDirectoryPattern(string _strOption)
    {
        mvComment = _strOption;
    }

    // <summary>
    // 파일 패턴을 조회한다
    // </summary>
    public string GetFilePattern()
    {
        return mvSearch;
    }

    // <summary>
    // 파일 패턴을 설정한다.
    // </summary>
    public void SetFilePattern(string _strOption)
    {
        mvSearch = _strOption;
    }

    // <summary>
    // 검색 대상을 조회한다
    // </summary>        
    public SearchKind GetSearchTarget()
    {
        return mvFileType;
    }

    // <summary>
    // 검색 대상을 설정한다.
    // </summary>        
    public void SetSearchTarget(SearchKind _objOption)
    {
        mvFileType = _objOption;
    }

    // <summary>
    // 검색할 경로를 조회한다
    // </summary>
    public string GetRootPath()
    {
        return mvContent;
    }

    // <summary>
    // 검색할 경로를 설정한다.
    // </summary>
    public void SetRootPath(string _strOption)
    {
        mvContent = _strOption;
    }

    // <summary>
    // SearchOption를 조회한다
    // </summary>
    public System.IO.SearchOption GetSearchDepth()
    {
        return mvSearchOption;
    }

    // <summary>
    // SearchOption를 설정한다.
    // </summary>
    public void SetSearchDepth(System.IO.SearchOption _objOption)
    {
        mvSearchOption = _objOption;
    }

    /// <summary>
    /// Search never clears this flag. After a cancel, call SetCancelled(false) first, or the next
    /// search stops after its first entry.
    /// </summary>
    internal Boolean IsCancelled()
    {
        return mbStop;
    }

    internal void SetCancelled(Boolean _bool)
    {
        mbStop = _bool;
    }

    // <summary>
    // 설정된 경로를 검색하여 결과를 조회한다
    // </summary>
    public SearchCriteria Search()
    {
        // Searches the path set by SetRootPath. The returned node is replaced on every call.
        SetSearcher(mvContent);
        return objFSSearcher;
    }
    
    // <summary>
    // 지정한 경로를 검색하여 결과를 조회한다
    // </summary>
    public SearchCriteria SearchIn(string _strSearcher)
    {
        // Uses the given path and leaves the stored root path unchanged.
        SetSearcher(_strSearcher);
        return objFSSearcher;
    }

    // <summary>
    // mvFileSystemSearcherInfoCollection 을 조회한다
    // </summary>
    internal Man.Windows.Tools.FileSystemSearcherInfoCollection GetSearchResults()
    {
        // Null until the first search has run.
        return mvFileSystemSearcherInfoCollection;
    }

    #endregion

    #region " 메소드 "

    internal System.Collections.ArrayList CollectDirectoriesRecursive(System.IO.DirectoryInfo directoryInfo, String _strPattern)
    {
        // A null pattern falls back to the default directory pattern. The file methods use the
        // default file pattern instead.
        if (_strPattern == null) _strPattern = constPattern2;

        System.Collections.ArrayList list = new System.Collections.ArrayList();
        string baseDirectoryPath = directoryInfo.FullName;

        try
        {
            // With AllDirectories, an access-denied folder ends the whole enumeration. The catch
            // then keeps only the paths collected so far.
            System.Collections.Generic.IEnumerable<string> files = System.IO.Directory.EnumerateDirectories(baseDirectoryPath, _strPattern, System.IO.SearchOption.AllDirectories);
            foreach (string filename in files)
            {
                list.Add(filename);

                // DoEvents lets the UI handle input during the walk. This is how
                // SetCancelled(true) can run and stop the loop, which then returns the partial
                // list.
                Application.DoEvents();
                if (mbStop == true)
                {
                    return list;
                }
            }

        }
        catch (UnauthorizedAccessException)
        {
        }
        catch (Exception ex)
        {
            // 처리할 수 있는 예외 아니면 상위로 예외 다시 던짐
            throw ex;
        }
        return list;
    }
    
    internal System.Collections.ArrayList CollectFilesRecursive(System.IO.DirectoryInfo directoryInfo, String _strPattern)
    {
        if (_strPattern == null) _strPattern = constPattern;
        System.Collections.ArrayList list = new System.Collections.ArrayList();            
        string baseDirectoryPath = directoryInfo.FullName;
        try
        {
            // 패턴의 앞뒤 한 글자씩을 제외하여 필터로 사용한다.
            RecursiveFileFilter filter = new RecursiveFileFilter();
            filter.Pattern = _strPattern;
            // The pattern must have at least 2 characters. The filter gets it without its first
            // and last character, so "*abc*" becomes "abc". A 1-character pattern throws
            // ArgumentOutOfRangeException, which goes to the general catch.
            filter.Pattern = filter.Pattern.Substring(1, filter.Pattern.Length - 1);
            filter.Pattern = filter.Pattern.Substring(0, filter.Pattern.Length - 1);

            // The pattern is used twice: once by the file system and once through filter.Matches
            // on each path.
            System.Collections.Generic.IEnumerable<string> files = System.IO.Directory.EnumerateFiles(baseDirectoryPath, _strPattern, System.IO.SearchOption.AllDirectories).Where(filter.Matches);
            foreach (string filename in files)
            {
                list.Add(filename);

                Application.DoEvents();
                if (mbStop == true)
                {
                    return list;
                }
            }

        }
        catch (UnauthorizedAccessException)
        {
        }
        catch (Exception ex)
        {
            // 처리할 수 있는 예외 아니면 상위로 예외 다시 던짐
            throw ex;
        }
        return list;
    }

    internal System.Collections.ArrayList CollectEntriesRecursive(System.IO.DirectoryInfo directoryInfo, String _strPattern)
    {
        if (_strPattern == null) _strPattern = constPattern;

        System.Collections.ArrayList list = new System.Collections.ArrayList();
        string baseDirectoryPath = directoryInfo.FullName;
        try
        {
            System.Collections.Generic.IEnumerable<string> files = System.IO.Directory.EnumerateFileSystemEntries(baseDirectoryPath, _strPattern, System.IO.SearchOption.AllDirectories);
            foreach (string filename in files)
            {
                list.Add(filename);

                Application.DoEvents();
                if (mbStop == true)
                {
                    return list;
                }
            }

        }
        catch (UnauthorizedAccessException)
        {
        }
        catch (Exception ex)
        {
            // 처리할 수 있는 예외 아니면 상위로 예외 다시 던짐
            throw ex;
        }
        return list;
    }

    internal System.Collections.ArrayList CollectTopDirectories(System.IO.DirectoryInfo directoryInfo, String _strPattern)
    {
        if (_strPattern == null) _strPattern = constPattern2;

        System.Collections.ArrayList list = new System.Collections.ArrayList();
        string baseDirectoryPath = directoryInfo.FullName;

        try
        {
            System.Collections.Generic.IEnumerable<string> files = System.IO.Directory.EnumerateDirectories(baseDirectoryPath, _strPattern, System.IO.SearchOption.TopDirectoryOnly);
            foreach (string filename in files)
            {
                list.Add(filename);

                Application.DoEvents();
                if (mbStop == true)
                {
                    return list;
                }
            }

        }
        catch (UnauthorizedAccessException)
        {
        }
        catch (Exception ex)
        {
            // 처리할 수 있는 예외 아니면 상위로 예외 다시 던짐
            throw ex;
        }
        return list;
    }

    internal System.Collections.ArrayList CollectTopFiles(System.IO.DirectoryInfo directoryInfo, String _strPattern)
    {
        if (_strPattern == null) _strPattern = constPattern;
        System.Collections.ArrayList list = new System.Collections.ArrayList();
        string baseDirectoryPath = directoryInfo.FullName;
        try
        {
            // 패턴의 앞뒤 한 글자씩을 제외하여 필터로 사용한다.
            TopLevelFileFilter filter = new TopLevelFileFilter();
            filter.Pattern = _strPattern;
            // The same trimming rule applies: at least 2 characters, and the first and last are
            // dropped for the filter.
            filter.Pattern = filter.Pattern.Substring(1, filter.Pattern.Length - 1);
            filter.Pattern = filter.Pattern.Substring(0, filter.Pattern.Length - 1);

            System.Collections.Generic.IEnumerable<string> files = System.IO.Directory.EnumerateFiles(baseDirectoryPath, _strPattern, System.IO.SearchOption.TopDirectoryOnly).Where(filter.Matches);
            foreach (string filename in files)
            {
                list.Add(filename);

                Application.DoEvents();
                if (mbStop == true)
                {
                    return list;
                }
            }

        }
        catch (UnauthorizedAccessException)
        {
        }
        catch (Exception ex)
        {
            // 처리할 수 있는 예외 아니면 상위로 예외 다시 던짐
            throw ex;
        }
        return list;
    }

    #region " 검색 -1-"

    #region " 서브 디렉토리"

    // <summary>
    // 트리뷰의 계층적 자료구조를 위하여 서브 디렉토리와 파일 정보를 가지는 자료 객체를 생성한다.
    // </summary>
    // <param name="_strRoot">검색 기준 경로</param>
    // <param name="_strPath">검색할 디렉토리 경로</param>
    // <param name="_bSubSearch">하위 디렉토리 검색 여부</param>
    // <param name="_bSearchDirs">디렉토리 검색 여부</param>
    // <param name="_bSearchFiles">파일 검색 여부</param>
    // <param name="_strContent">파일 패턴</param>
    // <param name="_strPattern">디렉토리 패턴</param>
    // <param name="objFSS">결과를 저장할 상위 인스턴스</param>
    private void GetSubDirectories(String _strRoot, String _strPath, bool _bSubSearch, bool _bSearchDirs, bool _bSearchFiles, String _strContent, String _strPattern, SearchCriteria objFSS)
    {
        // Top-level search puts each match in the shared collection with depth 1 and no recursion.
        if (!_bSubSearch)
        {
            if (_bSearchDirs)
            {
                //sub-directories
                string[] findFSs = GetSubDirectories(_strPath, mvComment);

                foreach (var objFindFS in findFSs)
                {
                    System.IO.DirectoryInfo objDirInfo = new System.IO.DirectoryInfo(objFindFS);


                    // For top-level nodes rootPath and excludePattern are both the bare name, with
                    // no tab indent.
                    SearchCriteria objNode = new SearchCriteria
                    {
                        searchType = EntryKind.Directory,
                        rootPath = objDirInfo.Name,
                        namePattern = objDirInfo.FullName,
                        excludePattern = objDirInfo.Name,
                        maxDepth = 1,
                        fileInfo = objDirInfo

                    };
                    mvFileSystemSearcherInfoCollection.Add(objNode);
                    Application.DoEvents();
                    if (mbStop == true)
                    {
                        // On cancel this returns before objFSS.searchResults is set, so the parent
                        // keeps whatever it had.
                        return;
                    }

                }

            }

            if (_bSearchFiles)
            {
                // files
                String[] arrstrDirFile = GetFiles(_strPath, _strContent);

                foreach (var objFindDF in arrstrDirFile)
                {
                    System.IO.FileInfo objFileInfo = new System.IO.FileInfo(objFindDF);
                    SearchCriteria objNode = new SearchCriteria
                    {
                        searchType = EntryKind.File,
                        rootPath = objFileInfo.Name,
                        namePattern = objFileInfo.FullName,
                        excludePattern = objFileInfo.Name,
                        maxDepth = 1,
                        fileInfo = objFileInfo

                    };
                    mvFileSystemSearcherInfoCollection.Add(objNode);

                    Application.DoEvents();
                    if (mbStop == true)
                    {
                        return;
                    }
                }
            }

            // At the top level the node's results are the shared flat collection itself, not a
            // copy.
            objFSS.searchResults = mvFileSystemSearcherInfoCollection;
        }
        else
        {
            // 검색조건 : 서브 디렉토리 or 서브 디렉토리 with File
            Man.Windows.Tools.FileSystemSearcherInfoCollection all = new Man.Windows.Tools.FileSystemSearcherInfoCollection();

            // In directory mode only directories matching the directory pattern are walked.
            // Otherwise every directory is walked under the default pattern, so files can be found
            // at any depth.
            String[] arrstrDirAll = null;

            if (_bSearchDirs)
            {
                arrstrDirAll = GetSubDirectories(_strPath, mvComment);
            }
            else
            {
                arrstrDirAll = GetDirectories(_strPath);
            }              

            foreach (var item in arrstrDirAll)
            {
                if (mbStop == true)
                {
                    return;
                }
                // A node is made even when directories are not reported, so the recursive call has
                // a target. It is then never added to any collection.
                SearchCriteria d = new SearchCriteria();
                if (_bSearchDirs)
                {
                    int lev = 0;
                    String rel = ReviseSlashRel(_strRoot, item, out lev);

                    System.IO.DirectoryInfo dInfo = new System.IO.DirectoryInfo(item);

                    d.searchType = EntryKind.Directory;
                    d.rootPath = dInfo.Name;
                    d.namePattern = dInfo.FullName;
                    // The display text is the tab indent plus the name, so nesting shows in the
                    // tree text.
                    d.excludePattern = rel + dInfo.Name;
                    d.maxDepth = lev;
                    d.fileInfo = dInfo;

                    mvFileSystemSearcherInfoCollection.Add(d);
                    all.Add(d);
                }

                // The recursion runs before this directory's files are added. The shared
                // collection therefore lists a directory, then all its descendants, then its own
                // files.
                GetSubDirectories(_strRoot, item, _bSubSearch, _bSearchDirs, _bSearchFiles, _strContent, _strPattern, d);
                Application.DoEvents();

                if (_bSearchFiles)
                { 
                    //파일 패턴이 있는 경우
                   String[] arrstrFilesInDirs = GetFiles(item, _strContent);
                   foreach (var objFid in arrstrFilesInDirs)
                   {
                       int lev = 0;
                       String rel = ReviseSlashRel(_strRoot, objFid, out lev);

                       System.IO.FileInfo childFileInfo = new System.IO.FileInfo(objFid);

                       SearchCriteria childCriteria = new SearchCriteria();
                       childCriteria.searchType = EntryKind.File;
                       childCriteria.rootPath = childFileInfo.Name;
                       childCriteria.namePattern = childFileInfo.FullName;
                       childCriteria.maxDepth = lev;
                       childCriteria.excludePattern = rel + childFileInfo.Name;
                       childCriteria.fileInfo = childFileInfo;

                       mvFileSystemSearcherInfoCollection.Add(childCriteria);
                       all.Add(childCriteria);
                       Application.DoEvents();
                       if (mbStop == true)
                       {
                           // Cancel returns from this level only. The callers up the stack go on
                           // with their own loops until they next check the flag.
                           return;
                       }
                   }

                }
            }

            // Files of the search root go after all of its subfolders' entries. Files of subfolders
            // are added by the parent loop above.
            if (_bSearchFiles && objFSS == objFSSearcher)
            {
                //현재 디렉토리의 파일
                String[] arrstrFile = GetFiles(_strPath, _strContent);
                foreach (var objFile in arrstrFile)
                {
                    int lev = 0;
                    String rel = ReviseSlashRel(_strRoot, objFile, out lev);

                    System.IO.FileInfo f = new System.IO.FileInfo(objFile);
                    SearchCriteria objSubFile = new SearchCriteria();
                    objSubFile.searchType = EntryKind.File;
                    objSubFile.rootPath = f.Name;
                    objSubFile.namePattern = f.FullName;
                    objSubFile.excludePattern = rel + f.Name;
                    objSubFile.maxDepth = lev;
                    objSubFile.fileInfo = f;

                    mvFileSystemSearcherInfoCollection.Add(objSubFile);
                    all.Add(objSubFile);

                    // This loop does not check mbStop, so all files of the current folder are
                    // always added.
                    Application.DoEvents();
                }

            }

            // 조건 상단에 저장
            if (_bSearchDirs)
            {
                objFSS.searchResults = all;
                return;
            }

            if (_bSearchFiles)
            {
                objFSS.searchResults = mvFileSystemSearcherInfoCollection;
            }
        }
    }           

    // <summary>
    // 하위 디렉토리를 기본 패턴으로 조회한다.
    // </summary>
    // <param name="_strDirPath">디렉토리 경로</param>    
    private string[] GetDirectories(String _strDirPath)
    {
        // Passing null picks the default directory pattern in the overload.
        return GetSubDirectories(_strDirPath, null);
    }

    // <summary>
    // 하위 디렉토리를 조회한다.
    // </summary>
    // <param name="_strDirPath">디렉토리 경로</param>    
    // <param name="_strPattern">패턴</param>    
    private string[] GetSubDirectories(String _strDirPath, String _strPattern)
    {
        if (_strPattern == null) _strPattern = constPattern2;

        String[] arrstrResult = new String[0];
        try
        {
            // A denied folder gives an empty array, so the tree just shows no children there. Any
            // other failure goes to the caller.
            arrstrResult = System.IO.Directory.GetDirectories(_strDirPath, _strPattern);
        }
        catch (UnauthorizedAccessException) // Access Denied
        {
        }
        catch (Exception ex)
        {
            // 처리할 수 있는 예외 아니면 상위로 예외 다시 던짐
            throw ex;
        }

        return arrstrResult;
    }

    // <summary>
    // File들을 모두 조회한다.
    // </summary>
    // <param name="_strDirPath">디렉토리 경로</param>    
    // <param name="_strPattern">패턴</param>   
    private string[] GetFiles(String _strDirPath, String _strPattern)
    {
        if (_strPattern == null) _strPattern = constPattern;

        String[] arrstrResult = new String[0];
        try
        {
            // Only the given folder is read, never its subfolders. Depth comes from the caller's
            // recursion.
            arrstrResult = System.IO.Directory.GetFiles(_strDirPath, _strPattern);
        }
        catch (UnauthorizedAccessException) // Access Denied
        {
        }
        catch (Exception ex)
        {
            // 처리할 수 있는 예외 아니면 상위로 예외 다시 던짐
            throw ex;
        }
        return arrstrResult;
    }

    // <summary>
    // 트리노드 Text 표시를 위하여 level만큼의 Tab 문자열을 만든다.
    // </summary>
    // <param name="_strPar">상위</param>    
    // <param name="_strAbs">절대경로</param>    
    // <param name="_intLev">level</param>    
    private string ReviseSlashRel(String _strPar, String _strAbs, out int _intLev)
    {
        _intLev = 0;
        // Removes the root path, then counts separators. Root "C:\Data" and item "C:\Data\A\B"
        // give "\A\B", which splits into 3 parts, so the level is 2. Every occurrence of the root
        // text is removed, not only the leading one.
        String strRev = _strAbs.Replace(_strPar, string.Empty);
        // '\'의 갯수로 level을 구한다.
        String[] arrstrSlash = strRev.Split('\\');
        // An empty remainder still splits into one part, so the level never goes below 0.
        Int32 intLev=arrstrSlash.Length;
        if (0 < intLev) intLev--;

        // In File mode the level is one lower, so the file "C:\Data\A\x.txt" gets level 1 instead
        // of 2.
        if ( SearchKind.File == mvFileType && 0 < intLev) intLev--;
        _intLev = intLev;

        // Level 1 씩 뒤의 tab키(“\t”)가 늘어난다.
        String strRel = new String('\t', intLev);
        return strRel;            
    }
       
    #endregion
    #endregion

    #region " 검색 -2-"

    #region " 하위 디렉토리"

    private System.Collections.ArrayList GetSearchAllDirectories(System.IO.DirectoryInfo directoryInfo)
    {
        return GetSearchAllDirectories(directoryInfo, null); 
    }

    private System.Collections.ArrayList GetSearchAllDirectories(System.IO.DirectoryInfo directoryInfo, String _strPattern)
    {
        return EnumerateAllDirectories(directoryInfo, _strPattern);
    }

    private System.Collections.ArrayList EnumerateAllDirectories(System.IO.DirectoryInfo directoryInfo, String _strPattern)
    {
        if (_strPattern == null) _strPattern = constPattern2; 

        System.Collections.ArrayList list = new System.Collections.ArrayList();
        string baseDirectoryPath = directoryInfo.FullName;

        try
        {
            System.Collections.Generic.IEnumerable<string> files = System.IO.Directory.EnumerateDirectories(baseDirectoryPath, _strPattern, System.IO.SearchOption.AllDirectories);
            // This loop does not check mbStop, so it runs to the end even after a cancel.
            foreach (string filename in files)
            {
                list.Add(filename);
                Application.DoEvents();
            }
        }
        catch (UnauthorizedAccessException) // Access Denied
        {
        }                
        catch (Exception ex)
        {
            // 처리할 수 있는 예외 아니면 상위로 예외 다시 던짐
            throw ex;
        }

        return list;
    }

    #endregion

    #region " 하위 파일"

    private System.Collections.ArrayList GetSearchAllFiles(System.IO.DirectoryInfo directoryInfo, string _strPattern)
    {
        if (_strPattern == null) _strPattern = constPattern;

        System.Collections.ArrayList list = new System.Collections.ArrayList();
        string baseDirectoryPath = directoryInfo.FullName;

        try
        {
            // Like the directory walk, this ignores mbStop and stops at the first access-denied
            // folder.
            System.Collections.Generic.IEnumerable<string> files = System.IO.Directory.EnumerateFiles(baseDirectoryPath, _strPattern, System.IO.SearchOption.AllDirectories);
            foreach (string filename in files)
            {
                list.Add(filename);
                Application.DoEvents();
            }
        }
        catch (UnauthorizedAccessException) // Access Denied
        {
        }
        catch (Exception ex)
        {
            // 처리할 수 있는 예외 아니면 상위로 예외 다시 던짐
            throw ex;
        }

        return list;
    }

    #endregion

    #endregion

    // <summary>
    // Content를 이용하여 FileSystemSearcherInfoCollection을 생성한다.
    // </summary>
    private void SetSearcher(string _strContent)
    {
        string strDir = string.Empty;
        // A null path is treated as an empty string, so TrimEnd and EndsWith never see null.
        if (_strContent != null) strDir = _strContent;

        // Trimmed before the separator is added, so it has no trailing backslash. Used as the root
        // in ReviseSlashRel, the remainder then starts with a separator and a direct child gets
        // level 1.
        string strRoot = strDir.TrimEnd('\\');
        // 마지막 글자에 구분자를 붙인다.
        if (!strDir.EndsWith(constFixPatEnd)) strDir = strDir + constFixPatEnd;

        // SearchOption.AllDirectories(하위)인지 조회한다
        bool bSubSearch = false;
        if (System.IO.SearchOption.AllDirectories == mvSearchOption) bSubSearch = true;

        // 찾고자 하는 구분을 찾는다.
        bool bSearchDirs = false;
        bool bSearchFiles = false;
        switch (mvFileType)
        {
            case SearchKind.All:
                bSearchDirs = true;
                bSearchFiles = true;
                break;
            case SearchKind.Directory:
                bSearchDirs = true;
                break;
            case SearchKind.File:
                bSearchFiles = true;
                break;
        }

        // 파일 패턴
        String strPatMod = mvSearch;
        // 디렉토리 패턴
        String strPatCon = mvComment;

        // 검색 조건에 따른 작업을 진행한다.
        mvFileSystemSearcherInfoCollection = new Man.Windows.Tools.FileSystemSearcherInfoCollection();
        // DirectoryInfo 객체를 생성하여 Directory정보를 가져와 수행한다.
        vmDirectoryInfo = new System.IO.DirectoryInfo(strDir);

        // 검색 기준을 하위 디렉토리로 할 경우
        if (bSubSearch)
        {
            // These lists are filled only for an all-directories search. Each one walks the whole
            // tree again, apart from the tree that GetSubDirectories builds.
            arrlistDirUp = GetSearchAllDirectories(vmDirectoryInfo);
            arrlistFiltDir = new System.Collections.ArrayList();
            if (bSearchDirs) arrlistFiltDir = GetSearchAllDirectories(vmDirectoryInfo, strPatCon);
            arrlistFiltFile = new System.Collections.ArrayList();
            if (bSearchFiles) arrlistFiltFile = GetSearchAllFiles(vmDirectoryInfo, strPatMod);
            arrlistFiltered = arrlistFiltDir;
            arrlistFilter = arrlistFiltFile;
        }

        // The root node has depth 0. Every other node gets depth 1 or more from ReviseSlashRel.
        objFSSearcher = new SearchCriteria();
        objFSSearcher.searchType = EntryKind.Directory;
        objFSSearcher.rootPath = vmDirectoryInfo.Name;
        objFSSearcher.namePattern = vmDirectoryInfo.FullName;
        objFSSearcher.excludePattern = vmDirectoryInfo.Name;
        objFSSearcher.maxDepth = 0;
        objFSSearcher.fileInfo = vmDirectoryInfo;

        // strRoot is the root for the depth count and strDir is the first folder searched. The
        // file and directory patterns come from the fields, not from the arguments.
        GetSubDirectories(strRoot, strDir, bSubSearch, bSearchDirs, bSearchFiles, strPatMod, strPatCon, objFSSearcher);
    }

    #endregion

    #region " 필드 "

    // 기본 파일 패턴
    private static readonly string constPattern = EmbeddedStrings.LookupString(-896242061);

    // 기본 디렉토리 패턴
    private static readonly string constPattern2 = EmbeddedStrings.LookupString(-896242055);

    // 경로 끝 구분자
    private static readonly string constFixPatEnd = EmbeddedStrings.LookupString(-896205193);

    // 디렉토리 패턴
    private string mvComment;
    // 파일 패턴
    private string mvSearch;
    // 검색 대상
    private SearchKind mvFileType;
    // 검색할 경로
    private string mvContent;
    private System.IO.SearchOption mvSearchOption; 

    // 검색을 중지
    private bool mbStop;        

    private SearchCriteria objFSSearcher;

    // TreeView 구성을 위한 결과 컬렉션
    private Man.Windows.Tools.FileSystemSearcherInfoCollection mvFileSystemSearcherInfoCollection;

    // 검색 기준 디렉토리 정보
    private System.IO.DirectoryInfo vmDirectoryInfo;

    // 모든 하위 디렉토리 배열
    private System.Collections.ArrayList arrlistDirUp;

    // 디렉토리 패턴으로 찾은 하위 디렉토리 배열
    private System.Collections.ArrayList arrlistFiltDir;

    // 파일 패턴으로 찾은 하위 파일 배열
    private System.Collections.ArrayList arrlistFiltFile;
    
    // 디렉토리 결과 배열
    private System.Collections.ArrayList arrlistFiltered;

    // 파일 결과 배열
    private System.Collections.ArrayList arrlistFilter;

    private System.ComponentModel.IContainer components;

    #endregion

    private sealed partial class RecursiveFileFilter
    {
        public string Pattern;

        // 파일 이름에 패턴이 들어 있는지 대소문자 구분 없이 확인한다.
        public bool Matches(string path)
        {
            return 0 <= System.IO.Path.GetFileName(path).IndexOf(Pattern, StringComparison.OrdinalIgnoreCase);
        }
    }

    private sealed partial class TopLevelFileFilter
    {
        public string Pattern;

        // 파일 이름에 패턴이 들어 있는지 대소문자 구분 없이 확인한다.
        public bool Matches(string path)
        {
            return 0 <= System.IO.Path.GetFileName(path).IndexOf(Pattern, StringComparison.OrdinalIgnoreCase);
        }
    }
}
