/*
 * Keeps a full-text index of knowledge base objects up to date and answers it through a shared
 * Searcher, using Lucene.Net with the index, lock and property folders under the path given to
 * RegisterIndex. Callers queue KBIndexableContent items, which go into one queue for the current
 * design model and one for other models. A low-priority background thread polls both queues once a
 * second and drains them, current model first. Each item deletes the old documents by uri, then
 * adds new ones, and after that stores a per-model "last indexed" marker document that
 * ResumeIndexing reads to queue work from that date. Suspension, disconnection and user pause all
 * work through shared flags that every step checks.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Cache;

using Lucene.Net.Analysis;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using Lucene.Net.QueryParsers;
using Lucene.Net.Search;
using Lucene.Net.Store;
using Lucene.Net.Util;
using Lucene.Net.Analysis.Util;
using Directory = System.IO.Directory;
using ThreadInterruptedException = System.Threading.ThreadInterruptedException;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Udm.Framework.Multiuser;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Jalnora.Packages.FullTextSearch
{
  /// <summary>
  /// Singleton reached through Instance; the constructor is protected, so the static field holds
  /// the only instance built here.
  /// </summary>
  public class Indexer
  {
  	/// <summary>
  	/// Property name written on the KB user entity so the pause choice is saved with the knowledge
  	/// base.
  	/// </summary>
  	internal const string USERPAUSED = "INDEXERPAUSED";
  	/// <summary>
  	/// Prefix of the marker uri; the model id is appended, so model 7 gives
  	/// "&amp;&amp;LastIdxUri&amp;&amp;7".
  	/// </summary>
  	private const string LAST_IDX_URI = "&&LastIdxUri&&";
  	private const string LAST_IDX_FIELD = "Timestamp";
  	private const string LAST_IDX_URIFIELD = "LastIdxUriFiels";
  	/// <summary>
  	/// ForceMerge runs only once this many documents have been added since the last merge.
  	/// </summary>
  	private const int OPTIMIZE_THRESHOLD = Int32.MaxValue;
  	
    private static Indexer m_me = new Indexer();
    
    /// <summary>
    /// Empty class whose instances serve only as monitors for lock statements.
    /// </summary>
    internal class LockObject
    {
    }

    /// <summary>
    /// Read and written through S_Running, which raises the state-changed event on each real
    /// change.
    /// </summary>
    private bool s_running = false;

    /// <summary>
    /// Holds content for m_currentModelId; Dequeue always empties it before the branches queue.
    /// </summary>
    private Queue m_queue = Queue.Synchronized(new Queue());
    /// <summary>
    /// Holds content for any model other than the current one.
    /// </summary>
    private Queue m_branchesQueue = Queue.Synchronized(new Queue());
    
    private System.Threading.Thread m_dequeuer;
    private Analyzer m_analyzer;

    /// <summary>
    /// Created in the locks folder by Lock() as a cross-process guard around a whole item's
    /// indexing.
    /// </summary>
    public const string LOCKFILE = "WRITERLOCK.lock";
    public const string READERLOCKFILE = "READERLOCK.lock";
    
    /// <summary>
    /// False until GetWriter has checked once whether an index exists; GetReader uses it to create
    /// an empty index before its first open.
    /// </summary>
    private bool m_canConnect = false;
    private string m_indexDir;
    private string m_kbPath;

    /// <summary>
    /// Checked before nearly every step, so setting it makes the worker, deletes and writes stop at
    /// the next check.
    /// </summary>
    private bool m_suspendIndexer = false;
    /// <summary>
    /// Set by the worker while draining and cleared only when its thread loop ends; Disconnect
    /// waits on it.
    /// </summary>
    private bool m_indexBusy = false;

    private bool m_userPaused = false;
    private KnowledgeBase m_kb = null;
    private bool m_connected = false;

    /// <summary>
    /// Design model whose content goes into m_queue; set by ResumeIndexing.
    /// </summary>
    private int m_currentModelId = 0;

    private string m_lckPath;
    
    /// <summary>
    /// While false, StartIndexer may start the background thread.
    /// </summary>
    private static bool USE_ON_IDLE = false; 
    
    private delegate void AsyncIndexer(KBIndexableContent content);

    public delegate void ErrorHandler (string message);
    public event ErrorHandler Error;
    public event QueueLengthChangedHandler QueueLengthChanged;
    public event ContentIndexedHandler ContentIndexed;
    public event IndexerStateChangedHandler IndexerStateChanged;
    
    public event EventHandler Disconnecting;
    public event EventHandler Connecting;
    
    [EventPublication("event://FullTextSearch/IndexProcessFinished")]
    public event EventHandler IndexProcessFinished;
    
    private string [] stops = {".", ":", "(", ")"};
    /// <summary>
    /// When false, StartIndexer marks the indexer as running without starting a thread.
    /// </summary>
    protected bool m_startBackgroundWorker = true;
    
    private Searcher m_searcher = null;
    
    /// <summary>
    /// m_lock serializes writer and reader opening; m_lock_start serializes only the decision to
    /// start the worker thread.
    /// </summary>
    internal LockObject m_lock = new LockObject();
    internal LockObject m_lock_start = new LockObject();
    
    /// <summary>
    /// Adds random jitter to the retry delays in Lock().
    /// </summary>
    Random m_rnd = new Random(DateTime.Now.Millisecond);
    
    protected Indexer()
    {
      // The explicit stop set takes the place of the analyzer's default English stop words, so
      // common words stay searchable.
      m_analyzer = new StandardAnalyzer(LuceneVersion.LUCENE_48, new CharArraySet(LuceneVersion.LUCENE_48, stops, false));
			Jalnora.Architecture.Common.Events.EventsService.Events.Participate(this);
    }

    public static Indexer Instance
    {
    	get {
    		return m_me;
    	}
    }
    
    public Searcher Searcher
    {
        get
        {
            // Created on first access and then reused.
            if(m_searcher == null)
            {
                m_searcher = new Searcher();
            }
            return m_searcher;
        }

    }
    public void AddContent(KBObject kbobj)
    {
    	AddContent(kbobj, false);
    }
    public void AddContent(KBObject kbobj, bool references)
    {
    	AddContent(new KBIndexableContent(kbobj, Mode.Update, references));
    }
    public void RemoveContent(KBObject kbobj)
    {
    	AddContent(new KBIndexableContent(kbobj, Mode.Delete));
    }
    
    private int m_OptimizeCounter;
    
    /// <summary>
    /// Drops content while suspended. Document-type content is also dropped when the document
    /// manager cannot open its type or when the type uses a document.
    /// </summary>
    public void AddContent(KBIndexableContent content)
    {
		if (m_suspendIndexer)
			return;

		if (content.IndexType == IndexType.Document)
		{
			if ((Jalnora.Architecture.UI.Framework.Services.UIServices.IsDocumentManagerAvailable && !Jalnora.Architecture.UI.Framework.Services.UIServices.DocumentManager.IsOpenable(content.KBObject.TypeDescriptor))
				|| (content.KBObject.TypeDescriptor.Flags & KBObjectTypeDescriptorFlags.UsesDocument) == KBObjectTypeDescriptorFlags.UsesDocument)
				return;
		}
		
		this.EnqueueContent(content);
    }
    
    /// <summary>
    /// Disconnect runs first, so the old worker drains and the old queues are cleared before the
    /// new path takes effect.
    /// </summary>
    public void RegisterIndex(KBModel model, string path)
    {
      Disconnect();
      
      m_kb = model.KB;
      if (Connecting != null)
      	Connecting(this, null);
      	
      m_canConnect = false;
      m_suspendIndexer = false;
      m_kbPath = path;
      SetDirectories(path);
      
      OptimizeIndex();
      
      Searcher.RegisterIndex(path, this.m_lckPath);
      
      // m_connected is still false here, so the queue and state events that ResumeIndexing
      // triggers are not raised during registration.
      ResumeIndexing(model);
      m_connected = true;
      m_kb = model.KB;
    }
    
    /// <summary>
    /// Creates the FTIndex, IndexLocks and IndexProps folders under the path when they are missing.
    /// It keeps the first two as the index and lock locations.
    /// </summary>
    private void SetDirectories(string path)
    {
    	string idxPath = StringCache.Get(Path.Combine(path, "FTIndex"));
		if (!Directory.Exists(idxPath))
    	{
      		Directory.CreateDirectory(idxPath);
    	}
    	m_indexDir = idxPath;
    	
    	string locksFolder = StringCache.Get(Path.Combine(path, "IndexLocks"));
		if (!Directory.Exists(locksFolder))
    	{
      		Directory.CreateDirectory(locksFolder);
    	}
    	m_lckPath = locksFolder;
    	
    	string propsFolder = StringCache.Get(Path.Combine(path, "IndexProps"));
		if (!Directory.Exists(propsFolder))
    	{
      		Directory.CreateDirectory(propsFolder);
    	}
    	
    	// The index's lock files go to the locks folder (see OpenIndexDirectory).
    	return;
    }
    
    /// <summary>
    /// Suspends the indexing upon user's request
    /// </summary>
    public void UserPauseIndexing()
    {
    	// Sets the flag before suspending, so a later ResumeIndexing returns early until
    	// UserResumeIndexing clears it.
    	m_userPaused = true;
    	if (m_kb != null)
    	{
			Jalnora.Udm.Framework.Entity kbUser = m_kb.User;
  			kbUser.SetPropertyValue(USERPAUSED, true);
      		UIServices.Objects.Save(kbUser);
    	}
		SuspendIndexing();
		OnIndexerStatusChanged();
    }
    
    public void SuspendIndexing()
    {
    	m_suspendIndexer = true;
    	StatusMessage.DisplayMessage("Full Text Indexer suspended");
    }
    
    
    /// <summary>
    /// Starts at most one worker under m_lock_start. It does nothing while already running, while
    /// suspended, or when USE_ON_IDLE is set.
    /// </summary>
    private void StartIndexer(KnowledgeBase kb)
    {
    	lock (m_lock_start)
    	{
			// Setting the flag makes the next check fail, so no thread is started.
			if (!this.m_startBackgroundWorker)
				S_Running = true;
			
			if (!S_Running && !USE_ON_IDLE && !m_suspendIndexer)
			{
				S_Running = true;
				
				ThreadStart startDelegate = new ThreadStart(QueueIndexer);
  				// The thread gets a 2 MB stack and lowest priority, and is a background thread, so
  				// it does not keep the process alive.
  				m_dequeuer = new Thread(startDelegate, 1024 * 1024 * 2);
  				m_dequeuer.Priority = ThreadPriority.Lowest;
  				m_dequeuer.IsBackground = true;
  				m_dequeuer.Name = "GX Indexer";
  				m_dequeuer.Start();
			}
    	}
    }
    
    /// <summary>
    /// Resumes the indexing after it was paused by a call to
    /// UserPauseIndexing()
    /// </summary>
    public void UserResumeIndexing(KBModel model)
    {
      if (this.IsImporting(model.KB))
        return;
        
      // The pause flag is cleared first because ResumeIndexing returns early while it is set.
      m_userPaused = false;
      this.ResumeIndexing(model);
		Jalnora.Udm.Framework.Entity kbUser = model.KB.User;
		kbUser.SetPropertyValue(USERPAUSED, false);
  		UIServices.Objects.Save(kbUser);
    	OnIndexerStatusChanged();
    }
    
    private bool IsImporting(KnowledgeBase kb)
    {
        // Importing is detected either by the knowledge manager or by the KB state being
        // "Importing".
        return BLServices.KnowledgeManager.GetIsImporting(kb) || KBStateManager.GetCurrentState(kb.Location, kb.DesignModel.Id) == "Importing";
    }
    
    /// <summary>
    /// Discards everything pending. It then queues one catch-up item per main model version and one
    /// for the design model, each carrying that model's last indexed date.
    /// </summary>
    public void ResumeIndexing(KBModel designModel)
    {
      if (this.IsImporting(designModel.KB))
        return;
        
      m_currentModelId = designModel.Id;
      if (m_userPaused)
        return;
      m_suspendIndexer = false;
      // Anything queued before the resume is dropped.
      m_queue.Clear();
      m_branchesQueue.Clear();
      
      foreach (KBVersion ver in KBVersion.GetAll(designModel.KB))
      {
      	if (ver.ModelVersion != null && ver.ModelVersion.Type == Jalnora.Udm.Framework.ModelType.Main)
      	{
	        DateTime syncDate = this.GetLastIndexedDate(ver.ModelVersion.Id);
	        // A stored date of DateTime.MaxValue skips that model version.
	        if (syncDate == DateTime.MaxValue)
	            continue;
	        this.AddContent(new KBIndexableContent(ver.ModelVersion, syncDate));
      	}
      }
      
      DateTime modifyDate = this.GetLastIndexedDate(designModel.Id);
      if (modifyDate == DateTime.MaxValue)
      	return;
      this.AddContent(new KBIndexableContent(designModel, modifyDate));
    }
    
    /// <summary>
    /// Routing by model id is what gives current-model content priority in Dequeue.
    /// </summary>
    private void EnqueueContent(KBIndexableContent content) 
    {
    	if (content.Model.Id == m_currentModelId)
    		m_queue.Enqueue(content);
    	else
    		m_branchesQueue.Enqueue(content);
    	
    	OnQueueLengthChanged();

		// Each enqueue also tries to start the worker, which has no effect if it is already
		// running.
		StartIndexer(content.KB);
    }	
    
    private void OnIndexResult(IAsyncResult async)
    {

    }
    
    /// <summary>
    /// Reports the combined length of both queues. When the current-model queue is empty, it also
    /// reports the state, which then changes from Indexing.
    /// </summary>
    private void OnQueueLengthChanged()
    {
    	if (m_connected && QueueLengthChanged != null)
    		QueueLengthChanged(m_queue.Count + m_branchesQueue.Count);
      if (m_connected && m_queue.Count == 0)
        this.OnIndexerStatusChanged();
    }
    
    public int QueueLength
    {
    	get {
    		return (m_queue.Count + m_branchesQueue.Count);
    	}
    }
    
    public int CurrentModelQueueLength
    {
    	get {
    		return m_queue.Count;
    	}
    }
    
    /// <summary>
    /// Queued work with no running worker is reported as UserPaused, the same as an explicit pause.
    /// </summary>
    public IndexerState State
    {
      get 
      {
        if (m_userPaused)
          return IndexerState.UserPaused;
        if (S_Running && QueueLength > 0)
          return IndexerState.Indexing;
        if (QueueLength > 0)
          return IndexerState.UserPaused;
        return IndexerState.Idle;
      }
    }
    
    public bool Connected
    {
      get {return m_connected;}
      set {m_connected = value;}
    }
    
    /// <summary>
    /// Suspends before clearing the queues, so the worker's loop condition fails, and then waits
    /// for it to finish.
    /// </summary>
    public void Disconnect()
    {
    	m_connected = false;
    	if (Disconnecting != null)
    		Disconnecting(this, null);
    	SuspendIndexing();
    	
    	m_queue.Clear();
    	m_branchesQueue.Clear();
    	m_canConnect = false;
    	// Each pass interrupts the worker so that its Thread.Sleep throws
    	// ThreadInterruptedException, which ends the loop sooner.
    	while (m_indexBusy)
    	{
    	  Thread.Sleep(1000);
    	  m_dequeuer.Interrupt();
    	}
    	m_kb = null;
    }
    
    /// <summary>
    /// Returns a new reader over the index folder, or null. The caller owns the reader and must
    /// dispose it.
    /// </summary>
    private IndexReader GetReader()
    {
      lock(m_lock)
      { 
        // Opening and disposing a writer once creates an empty index when none exists, so
        // DirectoryReader.Open has something to open.
        if (!m_canConnect)
        {
          IndexWriter w = GetWriter();
          
          if (w == null)
            return null;
            
          try 
          {
            w.Dispose();
          }
          catch (Exception ex)
          {
          	GC.SuppressFinalize(w);
          	this.OnError(ex.Message);
          }
        }
        
        // An access error counts as a retry, for up to 10 attempts. Any other error resets
        // m_canConnect and gives up at once.
        for (int iRetry = 0; iRetry < 10; )
        {
          try 
          {
            return DirectoryReader.Open(OpenIndexDirectory());
          }
          catch (UnauthorizedAccessException)
          {
            iRetry++;
          }
          catch (Exception ex)
          {
          	this.m_canConnect = false;
          	this.OnError(ex.Message);
            return null;
          }
        }
      }
      return null;
    }
    
    /// <summary>
    /// The index folder, with its lock files in the locks folder.
    /// </summary>
    private Lucene.Net.Store.Directory OpenIndexDirectory()
    {
      return FSDirectory.Open(new DirectoryInfo(m_indexDir), new SimpleFSLockFactory(new DirectoryInfo(m_lckPath)));
    }

    /// <summary>
    /// Returns a new writer that the caller must dispose, or null if opening fails. Only one writer
    /// can hold the Lucene write lock at a time, so callers dispose it before the next GetWriter.
    /// </summary>
    private IndexWriter GetWriter()
    {
      lock(m_lock)
      { 
        bool create = false;
      
        // First call only: create a new index when none exists yet, and mark the check as done.
        if (!m_canConnect)
        {
          create = true;
          if (DirectoryReader.IndexExists(OpenIndexDirectory()))
            create = false;
          m_canConnect = true;
        }
      
        IndexWriter w = null;
        
        try
        {
          // After the first call, a writer is opened only if the index still exists, in APPEND
          // mode.
          if (create || DirectoryReader.IndexExists(OpenIndexDirectory()))
			      w = new IndexWriter(OpenIndexDirectory(), new IndexWriterConfig(LuceneVersion.LUCENE_48, m_analyzer) { OpenMode = create ? OpenMode.CREATE : OpenMode.APPEND });
        }
        catch (Exception ex)
        {
          if (w != null)
			      GC.SuppressFinalize(w);
          this.OnError(ex.Message);
        }
        return w;
      }
    }
    
    private void Delete(string uri)
    {
    	Delete("uri", uri);
    }
    
    /// <summary>
    /// Removes every document whose field holds exactly this term, using its own short-lived
    /// writer; nothing happens while suspended.
    /// </summary>
    private void Delete(string field, string uri)
    {
    	if (m_suspendIndexer)
    		return;
    	IndexWriter ir = GetWriter();
    	try
    	{
	    	Term term = new Term(field,uri);
			// The index writer must not be open twice at the same time, which is why Index and
			// UpdateLastIndexed take m_lock.
			ir.DeleteDocuments(term);
    	}
    	catch (Exception ex)
    	{
    		this.OnError(ex.Message);
    	}
		finally
		{
      		ir.Dispose();
		}
    }
    
    /// <summary>
    /// Turns HTML into plain words. Tags and &amp;nbsp; become spaces, then every character that is
    /// not an ASCII letter or digit becomes a space, so "&lt;b&gt;A-b&lt;/b&gt;" gives " A b ".
    /// </summary>
    private string ParseHtml(string html)
    {
    	try
    	{
    		html.ToLower();
    		html.Replace('á', 'a');
    		html.Replace('é', 'e');
    		html.Replace('í', 'i');
    		html.Replace('ó', 'o');
    		html.Replace('ú', 'u');
    		
    		string clean = Regex.Replace(html, @"<[^>]*>", " ");
    		
    		clean = clean.Replace("&nbsp;", " ");
      	
      	char []arrChar = clean.ToCharArray();
      	StringBuilder str = new StringBuilder();
      	for (int k = 0; k < arrChar.Length; k++)
      	{
      	 	// Keeps only 48–57 (digits), 65–90 (A–Z) and 97–122 (a–z); all other characters become
      	 	// code 32, a space.
      	 	if((arrChar[k] > (char)122) || (arrChar[k] < (char)48) || ((arrChar[k] > (char)57) && (arrChar[k] < (char)65)) ||((arrChar[k] > (char)90) && (arrChar[k] < (char)97)) )
      	 		arrChar[k] = (char)32; 		
      	}
      	str.Insert(0, arrChar);      	
      	
      	clean = str.ToString();
      
    		return clean;
    	}
    	catch (Exception ex)
    	{
    		this.OnError(ex.Message);
    		// On error the input comes back unchanged.
    		return html;
    	}
    }
    
    private void OptimizeIndex()
    {
    }

    /// <summary>
    /// Makes up to 5 attempts to create the lock file, stopping early if suspended, and returns
    /// whether this call now holds it.
    /// </summary>
    private bool Lock()
    {
      int iRetry = 0;
      while (!m_suspendIndexer && iRetry++ < 5)
      {
        try 
        {
          // File.Create opens with no sharing, so a second create fails while the stream stays
          // open, including one from this same process.
          m_lockFile = System.IO.File.Create(Path.Combine(m_lckPath, LOCKFILE));
          return true;
        }
        catch
        {
          // Waits 500–599 ms so competing processes do not retry in step.
          Thread.Sleep(m_rnd.Next(100) + 500);
        }
      }
      return false;
    }
    /// <summary>
    /// Closing the stream releases the lock file for the next Lock().
    /// </summary>
    private void Unlock()
    {
      if (m_lockFile != null)
      {
        m_lockFile.Close();
        m_lockFile = null;
      }
    }
    private FileStream m_lockFile = null;
    /// <summary>
    /// Writes one IndexRecord as a Lucene document with its own writer under m_lock. It then raises
    /// ContentIndexed unless suspended or disconnected.
    /// </summary>
    private void Index(IndexRecord rec)
    {
      lock(m_lock)
      { 
        if (m_suspendIndexer)
          return;
          
        IndexWriter w = GetWriter();
      
        try
        {
          Document doc = new Document();
          
          doc.Add(new TextField("model", rec.Model, Field.Store.YES));
          // The uris stay whole (not split into words), so Delete finds them by their term.
          doc.Add(new StringField("uri", rec.Uri, Field.Store.YES));
          doc.Add(new StringField("objuri", rec.ObjUri, Field.Store.YES));
          doc.Add(new TextField("tag", rec.Tag.ToLower(), Field.Store.YES));
          doc.Add(new TextField("typeName", rec.ObjectTypeName, Field.Store.YES));
          doc.Add(new TextField("partname", rec.PartName, Field.Store.YES));
          doc.Add(new TextField("name", rec.ObjectName, Field.Store.YES));
          doc.Add(new TextField("content", rec.content ?? "", Field.Store.YES));
          // The value is today's midnight in milliseconds since 1970, so all records indexed on
          // the same day share it.
          doc.Add(new StringField("modified", DateTools.TimeToString((DateTime.Today.Ticks - new DateTime(1970, 1,1).Ticks) / 10000, DateResolution.MILLISECOND), Field.Store.YES));
          // Shown text only, stored untokenized, in the current culture's short date and time
          // formats.
          doc.Add(new StringField("modifiedData", DateTime.Now.ToShortDateString() + " / " + DateTime.Now.ToShortTimeString(), Field.Store.YES));

          try
          {
            w.AddDocument(doc);  
            // The counter goes up on every successful add, and a merge to one segment needs
            // OPTIMIZE_THRESHOLD adds since the last reset.
            if (m_OptimizeCounter++ >= OPTIMIZE_THRESHOLD && !m_suspendIndexer)
            {
              w.ForceMerge(1);
              m_OptimizeCounter = 0;
            }
          }
          catch
          {
          }
        }
        catch (Exception ex)
        {
          this.OnError(ex.Message);
        }
        finally
        {
          // The writer is always disposed, which commits the added document and frees the write
          // lock for the next Delete or Index.
          try 
          {
            w.Dispose();
          }
          finally
          {
            GC.SuppressFinalize(w);
          }
        }
     
      if (m_suspendIndexer)
        return;
        
      if (m_connected && ContentIndexed != null)
      	ContentIndexed(rec);
      }
    }
    
    
    /// <summary>
    /// Current-model content always comes first; returns null when both queues are empty.
    /// </summary>
    private KBIndexableContent Dequeue()
    {
    	if (m_queue.Count > 0)
    		return (KBIndexableContent)(m_queue.Dequeue());
		if (m_branchesQueue.Count > 0)
    		return (KBIndexableContent)(m_branchesQueue.Dequeue());
   		
    	return null;
    }
    
    /// <summary>
    /// Sends each item of a bulk batch back through AddContent, so the items are filtered and
    /// queued one by one; errors end the batch silently.
    /// </summary>
    private void AddBulkContent(IEnumerable<KBIndexableContent> bulkContent)
    {
    	try
    	{
	    	foreach (KBIndexableContent content in bulkContent)
	    	{
				if (m_suspendIndexer)
					return;
	    		this.AddContent(content);
	    	}
    	}
    	catch{;}
    }
    
    /// <summary>
    /// Deletes the documents of every indexable part of the object. If it has none, it deletes the
    /// object-level document instead.
    /// </summary>
    private void ProcessDelete(KBIndexableContent dq)
    {
		bool found = false;

		foreach (Guid partGuid in dq.KBObject.TypeDescriptor.Parts)
		{
  			if (m_suspendIndexer)
    			return;
			KBObjectPartDescriptor descPart = KBObjectPartDescriptor.Get(partGuid);
			if (descPart.IsIndexablePart)
			{
				string uri = GetPartUri(dq, partGuid);
				if (string.IsNullOrEmpty(uri))
				    break;
  				if (m_suspendIndexer)
    				return;
    				
				this.Delete(uri);
				found = true;
			}
		}
		if (!found)
		{
  			if (m_suspendIndexer)
    			return;
			string uri = GetObjUri(dq.KBObject);
			
			// Check again since it could have been modified in another thread
  			if (m_suspendIndexer)
    			return;
			this.Delete(uri);
		}
    }
    
    /// <summary>
    /// Delete items only remove documents. Update items index the item itself and then each
    /// referenced item.
    /// </summary>
    private void ProcessContent(KBIndexableContent dq)
    {
    	if (dq.Mode == Mode.Delete)
    	{
      		ProcessDelete(dq);
      		return;
    	}
      
    	Index(dq);
    	foreach (KBIndexableContent reference in dq.References)
    	{
  			if (m_suspendIndexer)
    			return;
    		Index(reference);
    	}
    }

    /// <summary>
    /// Processes exactly one queued item per call and swallows any error, so one bad item does not
    /// stop the worker loop.
    /// </summary>
    public void OnIdleQueueIndexer()
    {
        // do not index if indexer suspended
      	if (m_suspendIndexer)
      		return;        
      	
      	try
      	{  
      		KBIndexableContent dq = null;
      		dq = Dequeue();

      		if (dq == null)
      			return;
      		
      		// Raised after the dequeue so listeners see the shorter length.
      		OnQueueLengthChanged();
      		
      		// A bulk item is not indexed itself; it only queues its children.
      		if (dq.IndexType == IndexType.Bulk)
      		{
      			AddBulkContent(dq.BulkContent);
      			return;
      		}
			
    		ProcessContent(dq);
      	}
      	catch
      	{
      	}
    }
    
    /// <summary>
    /// Holds the lock file for the whole item. For each indexable, it builds a part record, deletes
    /// the old document with that uri and adds the new one.
    /// </summary>
    private void Index(KBIndexableContent dq)
    {
      // If the lock cannot be taken, the item is dropped and its timestamp is not recorded.
      if (!Lock())
        return;
        
      try
      {
	    	bool found = false;
	    	foreach (IIndexable indo in dq.Indexables)
	    	{
		  	  if (m_suspendIndexer)
		    	return;
	    		IndexRecord rec = GetRecord(indo, dq);
	    		// GetRecord returns null for indexables that are not parts, which ends the loop.
	    		if (rec == null)
	    			break;
	    	    if (m_suspendIndexer)
	    	      	return;
	    		rec.Tag = GetTags(rec, dq);
	    		this.Delete(rec.Uri);
	    		this.Index(rec);
		    }
	    	// After the part records, a record for the object itself is built and replaced the
	    	// same way.
	    	if (!found)
	    	{
	    	  if (m_suspendIndexer)
	    	    return;
	    		IndexRecord rec = GetRecord(dq.KBObject, dq);
	    		rec.Tag = GetTags(rec, dq);
	  		  if (m_suspendIndexer)
	    	    return;
	    		this.Delete(rec.Uri);
	    		if (m_suspendIndexer)
	    		  return;
	    		this.Index(rec);
	    	}
      }
      finally
      {
      	// Unlock must come before UpdateLastIndexed, which takes the lock file again and would
      	// fail while this process still holds it open.
      	this.Unlock();
      	this.UpdateLastIndexed(dq.ObjTimeStamp, dq.KBObject.Model.GetDesignModel().Id);
      }
    }
    
    /// <summary>
    /// Stores the item's timestamp as the model's marker document. It does so only if the timestamp
    /// is newer than the stored one and the model is not importing.
    /// </summary>
    private void UpdateLastIndexed(DateTime dt, int modelId)
    { 
      DateTime lastDt = GetLastIndexedDate(modelId);
      if (dt <= lastDt || KBStateManager.GetCurrentState(this.m_kb.Location, modelId) == "Importing")
      	return;
      lock(m_lock)
      { 

        if (!this.Lock())
          return;
      
        IndexWriter w = GetWriter();
        
        try 
        {
          
          // Removing the previous marker first keeps one marker document per model.
          w.DeleteDocuments(new Term(LAST_IDX_URIFIELD, LAST_IDX_URI + modelId.ToString()));
          Document doc = new Document();

          // Stored as DateTime.ToBinary text, which GetLastIndexedDate parses back with
          // long.TryParse and FromBinary.
          doc.Add(new StringField(LAST_IDX_FIELD, dt.ToBinary().ToString(), Field.Store.YES));
          doc.Add(new StringField(LAST_IDX_URIFIELD, LAST_IDX_URI + modelId.ToString(), Field.Store.YES));
          try 
          {
            w.AddDocument(doc);
          }
          catch
          {
          }
        }
        catch (Exception ex)
        {
          this.OnError(ex.Message);
        }
        finally 
        {
          this.Unlock();
          try 
          {
            w.Dispose();
          }
          catch
          {
            GC.SuppressFinalize(w);
          }
        }
      }
    }
    
    /// <summary>
    /// Deletes the whole index folder and recreates the folders; any error is swallowed.
    /// </summary>
    private void RemoveIndexFiles()
    {
      lock(m_lock)
      {     
        try
        {
        	System.IO.Directory.Delete(m_indexDir, true);
        	SetDirectories(m_kbPath);
        }
        catch{;}
      }
    }

    /// <summary>
    /// Reads the model's marker document and returns its date as UTC. It returns DateTime.MinValue
    /// when there is no marker, the text does not parse, or an error occurs.
    /// </summary>
    private DateTime GetLastIndexedDate(int modelId)
    {
      DateTime date = DateTime.MinValue;
      
      try 
      {
        IndexSearcher s = Searcher.GetSearcher();
        if (s == null)
        {
          // With no searcher available, the index files are deleted, so the next writer open finds
          // no index.
          this.RemoveIndexFiles();
          return date; // DateTime.MinValue
        }
        
        Term t = new Term(LAST_IDX_URIFIELD, LAST_IDX_URI + modelId.ToString());
        Query qq = new TermQuery(t);
        TopDocs h = s.Search(qq, 1);
        if (h.TotalHits != 0)
        {
          // Only the first hit is read; UpdateLastIndexed removes the old marker before adding a
          // new one.
          string strTimeStamp = s.Doc(h.ScoreDocs[0].Doc).Get(LAST_IDX_FIELD);
          long tsLong;
          if (long.TryParse(strTimeStamp, out tsLong))
            date = DateTime.SpecifyKind(DateTime.FromBinary(tsLong), DateTimeKind.Utc);
        }
        s.IndexReader.Dispose();
      }
      catch{;}
      return date;
    }
    
    /// <summary>
    /// Every record gets the tags of the content item it came from.
    /// </summary>
    private string GetTags(IndexRecord rec, KBIndexableContent parent)
    {
    	return parent.Properties;
    }
    
    /// <summary>
    /// Setter raises IndexerStateChanged only when the value actually changes.
    /// </summary>
    private bool S_Running
    {
      get {return s_running;}
      set
      {
          if(value != s_running)
          {
            s_running = value;
            OnIndexerStatusChanged();
          }
      }
    }

    /// <summary>
    /// Worker thread body. Every second it drains both queues if anything is queued, and it exits
    /// only once suspended or interrupted.
    /// </summary>
    private void QueueIndexer()
    {
      // Writes the field directly, so no state event is raised here.
      if (m_suspendIndexer)
      {
      	s_running = false;
      	return;
      }
      try 	      
      {
        while(!this.m_suspendIndexer)
        {
          Thread.Sleep(1000);
          bool finish = false;
          if (!m_suspendIndexer && (m_queue.Count + m_branchesQueue.Count) > 0)
          {
            finish = true;
            StatusMessage.DisplayMessage("Indexing");

             while ((m_queue.Count + m_branchesQueue.Count) > 0 && !m_suspendIndexer)
            {
              // Stays true after the drain; only the end of this method clears it, which is what
              // Disconnect waits for.
              m_indexBusy = true;
              OnIdleQueueIndexer();              
            }
            
            this.OptimizeIndex();

            StatusMessage.DisplayMessage("");
          }
          
          // Raised once per non-empty drain, and only if it was not cut short by suspension.
          if (finish && !m_suspendIndexer)
            this.OnIndexProcessFinished();
        }
      }
      catch (ThreadInterruptedException)
      {
        // Thread destroyed
        
      }
      catch (Exception)
      {
      }
      // Reached on a normal exit and on any caught exception; S_Running raises the state change.
      m_indexBusy = false;
      S_Running = false;
    }
    
    
    private void OnIndexerStatusChanged()
    {
      if (m_connected && IndexerStateChanged != null)
        IndexerStateChanged(this.State);
    }
    
    private void OnIndexProcessFinished()
    {
      if (m_connected && IndexProcessFinished != null)
        IndexProcessFinished(this, new EventArgs());
    }

    /// <summary>
    /// Builds the object-level record. Its uri and object uri are the same "model,type,id" string,
    /// and its text is the name, categories and content properties.
    /// </summary>
    private IndexRecord GetRecord(KBObject obj, KBIndexableContent dq)
    {
      IndexRecord rec = new IndexRecord();
      rec.Model = obj.Model.GetDesignModel().Id.ToString();
      rec.Uri = this.GetObjUri(obj);
      rec.ObjUri = rec.Uri;
      rec.ObjectName = string.Format("{0} - {1}", obj.Name, obj.Description);
      rec.PartName = string.Empty;
      KBObjectDescriptor objDesc = GetObjDescriptor(obj.Type);
      rec.ObjectTypeName = ((objDesc != null) ? objDesc.Name : obj.GetType().Name);
      // The object name alone is added to the content so that the name is searchable even without
      // part text.
      rec.content = string.Format("{0} {1} {2}", obj.Name, dq.Categories, dq.ContentProperties);
      return rec;
    }
    
    /// <summary>
    /// Builds a part record for KBObjectPart indexables only. Anything else, or any error, gives
    /// null.
    /// </summary>
    private IndexRecord GetRecord(IIndexable obj, KBIndexableContent dq)
    {
      KBObjectPart part = obj as KBObjectPart;
      if (part != null)
      {
        try 
        {
          IndexRecord rec = new IndexRecord();
          rec.Model = part.Model.GetDesignModel().Id.ToString();
          rec.Uri = GetPartUri(dq, part.Type);
          rec.ObjUri = GetObjUri(obj);
          rec.Tag = string.Empty;
          rec.ObjectName = string.Format("{0} - {1}", part.KBObject.Name, part.KBObject.Description);
          rec.PartName = GetPartDescriptor(part.Type).Name;
          rec.ObjectTypeName = GetObjDescriptor(part.KBObject.Type).Name;
          rec.content = string.Format("{0} {1}", GetContent(obj), dq.Categories);
          // For names with dots, the name is added again with dots turned into spaces, and again
          // with colons turned into spaces; so "A.B - d" adds "A B - d" and "A.B - d".
          if (rec.ObjectName.Contains("."))
          {
          	rec.content += string.Format(" {0}", rec.ObjectName.Replace(".", " "));
          	rec.content += string.Format(" {0}", rec.ObjectName.Replace(":", " "));
          }
          return rec;
        }
        catch (Exception ex)
        {
          this.OnError(ex.ToString());
        }
      }
      return null;
    }
    
    /// <summary>
    /// Part uri "designModelId,objectType,objectId,partType"; Delete looks documents up by this
    /// exact string.
    /// </summary>
    private string GetPartUri(KBIndexableContent dq, Guid partType)
    {
      return string.Format("{0},{1},{2},{3}", 
      	dq.Model.GetDesignModel().Id.ToString(), 
      	dq.KBObject.Type.ToString(), 
      	dq.KBObject.Id.ToString(),	
      	partType.ToString());
    }
    /// <summary>
    /// Object uri "designModelId,objectType,objectId", always based on the design model id.
    /// </summary>
    private string GetObjUri(KBObject obj)
    {
      return string.Format("{0},{1},{2}", 
      	obj.Model.GetDesignModel().Id.ToString(), 
      	obj.Type.ToString(), 
      	obj.Id.ToString());
    }
    /// <summary>
    /// Non-part indexables have no object uri and give an empty string.
    /// </summary>
    private string GetObjUri(IIndexable obj)
    {
      KBObjectPart p = obj as KBObjectPart;
      if (p != null)
        return GetObjUri(p.KBObject);
      return string.Empty;
    }
    
    private static KBObjectPartDescriptor GetPartDescriptor(Guid guid)
    {
      return PackageManager.Manager.GetKBObjectPartDescriptor(guid);
    }
    private static KBObjectDescriptor GetObjDescriptor(Guid guid)
    {
      return PackageManager.Manager.GetKBObjectDescriptor(guid);
    }
    /// <summary>
    /// The caches exist only for this call. HTML content goes through the built-in HTML analyzer
    /// before the object's own analyzer.
    /// </summary>
    private string GetContent(IIndexable obj)
    {
	    string strRetVal;

	    using (ScopedValuesCache scopedValuesCache = new ScopedValuesCache())
	    {
		    using (KBObject.CompositeCache cache = new KBObject.CompositeCache())
		    {
			    IndexableContent content = obj.Content;
			    if (content.ContentType == ContentType.HTML)
				    BuiltInAnalyzers.HTML_Analyzer.ProcessContent(content);
			    if (obj.Analyzer != null)
				    obj.Analyzer.ProcessContent(content);
			    strRetVal = content.Content;
		    }
	    }

	    return strRetVal;
    }
    
    /// <summary>
    /// Writes the message to trace output with a "FullTextSearch:" prefix before raising Error.
    /// </summary>
    private void OnError(string message)
    {
      System.Diagnostics.Trace.WriteLine(string.Format("FullTextSearch:{0}", message));
      if (Error != null)
        Error(message);
    }
  }


}
