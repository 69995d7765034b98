/*
 * Polls the queue for BUILD items on a dedicated thread and runs each item on a thread-pool
 * worker, at most m_maxConcurrentWorkers at a time. A worker sets up its thread's ids, prepares a
 * working folder and starts a ProcessRunner. While the build runs, it polls the queue each second
 * for input files, messages for the build and cancel requests. Whatever the outcome, it then sends
 * an EndedBuildMessage, releases its slot and deletes the folder. m_running and m_workers are
 * shared across these threads under _sync.
 */
using System;
using System.Threading;
using BuildServer.Data;
using Contracts;
using QClient;

namespace BuildServer
{
    class QueueListener
    {
        bool m_running = false;
        object _sync = new object();
        int m_workers = 0;

        private int m_maxConcurrentWorkers = 1;

        Thread m_mainListener;

        /// <summary>
        /// Clears the flag, then joins the polling thread, which notices the change only after its
        /// current two-second sleep. Thread-pool workers are not awaited.
        /// </summary>
        internal void Stop()
        {
            bool running = false;
            lock (_sync)
            {
                if (m_running)
                {
                    running = true;
                }
                m_running = false;
            }
            Logger.Write("Attempting to Stop Listener... ");
            if (running)
            {
                m_mainListener.Join();
            }
            Logger.WriteLine("done.");
        }

        /// <summary>
        /// Starts a new polling thread only if none is running; a second call while running does
        /// nothing.
        /// </summary>
        internal void StartListener()
        {
            Logger.Write("Attempting to Start Listener... ");
            lock (_sync)
            {
                if (!m_running)
                {
                    m_running = true;
                    ThreadStart ts = new ThreadStart(MainListener);
                    m_mainListener = new Thread(ts);
                    m_mainListener.Start();
                }
            }
        }

        void MainListener()
        {
            Logger.WriteLine("started.");
            try
            {
                while (m_running)
                {
                    bool process = false;
                    lock (_sync)
                    {
                        // With the default limit of 1, no new item is taken while a build is in
                        // progress.
                        process = m_workers < m_maxConcurrentWorkers;
                    }

                    if (process)
                    {
                        try
                        {
                            FilterItem f = new FilterItem();
                            f.Key = "BUILD";
                            QueueItem item = QClientService.Get(new QueueFilter(f));
                            if (item != null)
                            {
                                lock (_sync)
                                {
                                    // Counted before the work item is queued, so the next poll
                                    // already sees the slot taken.
                                    m_workers++;
                                }
                                Logger.Write("Spawning Worker:" + m_workers + "...");
                                ThreadPool.QueueUserWorkItem(Worker, item);
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.LogException(ex);
                        }
                    }
                    Thread.Sleep(INTERVAL);                
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
                // Clearing the flag when the loop ends, including after an exception, lets
                // StartListener start a fresh thread.
                lock (_sync)
                {
                    m_running = false;
                }
            }
        }

        TimeSpan INTERVAL = new TimeSpan(0, 0, 2);

        void Worker(object state)
        {
            bool success = false;
            string workdir = string.Empty;
            try
            {
                QueueItem item = (QueueItem)state;
                StartBuildMessage msg = BuildMessage.Create<StartBuildMessage>(item);

                // Must run before any MessageHelper.Send so messages carry this run's ids; a
                // reused pool thread may still hold an earlier run's data.
                InitializeContext(msg);

                MessageHelper.Send(new BuildStartedMessage());                

                // One folder per session: session "42" under "C:\Build\" gives "C:\Build\D_42".
                workdir = System.IO.Path.Combine(BuildServerConfig.Instance.WorkingDirectory, "D_" + ExecutionContext.Data.SessionId);

                //Process connection info
                {
                    // The configured DB credentials replace those in the request only when
                    // ForceCredentials is set; the DB server address is always replaced.
                    if (BuildServerConfig.Instance.ForceCredentials)
                    {
                        msg.ConnectionInfo.IntegratedSecurity = false;
                        msg.ConnectionInfo.UserId = BuildServerConfig.Instance.DBUser;
                        msg.ConnectionInfo.Password = BuildServerConfig.Instance.DBPassword;
                    }
                    msg.ConnectionInfo.ServerInstance = BuildServerConfig.Instance.DBServerAddress;
                    msg.ConnectionInfo.SaveTo(workdir);                    
                }

                //Create empty GXLOCK & DefaultData directory
                string gxLockDirPath = System.IO.Path.Combine(workdir, "GXLOCK");
                if (!System.IO.Directory.Exists(gxLockDirPath))
                {
                    System.IO.Directory.CreateDirectory(gxLockDirPath);
                }
                string defaultDataDirPath = System.IO.Path.Combine(workdir, "GXSPC002\\GEN22");
                if (!System.IO.Directory.Exists(defaultDataDirPath))
                {
                    System.IO.Directory.CreateDirectory(defaultDataDirPath);
                }
                // GXUSER, when set, overrides the account name used for the per-user folder.
                string userName = System.Environment.GetEnvironmentVariable("GXUSER");
                if (string.IsNullOrEmpty(userName))
                {
                    userName = System.Environment.UserName;
                }
                string genDirPath = System.IO.Path.Combine(workdir, userName + "\\MDL002\\GEN22");
                if (!System.IO.Directory.Exists(genDirPath))
                {
                    System.IO.Directory.CreateDirectory(genDirPath);
                }

                ProcessRunner runner = new ProcessRunner(ExecutionContext.Data);
                runner.BuildCommandTask = msg.BuildCommandTask;
                runner.Target = msg.Target;
                runner.Parameters = msg.Parameters;
                runner.KbLocation = workdir;
                
                runner.Start();
                // Checked once per second; IsRunning turns false when the process exits, fails to
                // start or is canceled.
                while (runner.IsRunning())
                {                    
                    //Check for Messages
                    FilterItem f2 = new FilterItem();
                    f2.SessionId = ExecutionContext.Data.SessionId;
                    f2.To = ExecutionContext.Data.ServerId;
                    QueueFilter queueFilter =
                        new QueueFilter(f2);


                    // A second filter item also accepts INPUTFILES items whose SessionId equals
                    // this run's ServerId.
                    queueFilter.Add(new FilterItem { SessionId = ExecutionContext.Data.ServerId, Key = "INPUTFILES" });

                    QueueItem waiting = QClientService.Get(queueFilter);
                    if (waiting != null)
                    {
                        if (waiting.Key == "INPUTFILES")
                        {
                            InputFilesMessage inMsg = BuildMessage.Create<InputFilesMessage>(waiting);
                            // Both paths are made absolute and given a single trailing separator
                            // before comparing. So a RootFolderName like "..\D_7" that resolves
                            // outside workdir is refused, and a sibling such as "D_42x" cannot
                            // pass as inside "D_42".
                            string targetDir = System.IO.Path.GetFullPath(System.IO.Path.Combine(workdir, inMsg.Data.RootFolderName));
                            string rootDir = System.IO.Path.GetFullPath(workdir).TrimEnd('\\', '/') + System.IO.Path.DirectorySeparatorChar;
                            if ((targetDir.TrimEnd('\\', '/') + System.IO.Path.DirectorySeparatorChar).StartsWith(rootDir, StringComparison.OrdinalIgnoreCase))
                            {
                                inMsg.Data.ExtractTo(targetDir);
                            }
                            else
                            {
                                Logger.WriteLine("Input files folder outside working directory ignored: " + inMsg.Data.RootFolderName);
                            }
                        }
                        else if (waiting.Key == "MSGTOSRV")
                        {
                            SendMsgToGeneratorMessage note = BuildMessage.Create<SendMsgToGeneratorMessage>(waiting);
                            // Forwarded as one line on the build process's standard input.
                            runner.SendMessageToTask(note.Message);
                        }
                        else if (waiting.Key == "CANCELBUILD")
                        {
                            runner.Cancel();
                        }                        
                    }
                    System.Threading.Thread.Sleep(1000);
                   
                }
                // After Cancel, IsRunning turns false before the Exited handler has read
                // SHARED_FOLDER from workdir; this pause comes before the finally block deletes
                // the folder.
                System.Threading.Thread.Sleep(1000);
                // Means only that the loop finished without an exception; the runner reports the
                // build's exit code separately.
                success = true;
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
                // Sent on every path, including failures before the runner started.
                EndedBuildMessage endMsg = new EndedBuildMessage();
                endMsg.Success = success;
                MessageHelper.Send(endMsg);

                Logger.WriteLine("Worker Exit Thread Id:" + Thread.CurrentThread.ManagedThreadId);
                lock (_sync)
                {
                    m_workers--;
                }
                // Runs after the slot is released. workdir is still empty if the failure came
                // before it was set, and then nothing is deleted.
                RemoveWorkDir(workdir);
            }
        }

        /// <summary>
        /// Deletes recursively; any error, such as a file still in use, is ignored.
        /// </summary>
        void RemoveWorkDir(string workdir)
        {
            try
            {
                if (!string.IsNullOrEmpty(workdir))
                {
                    System.IO.Directory.Delete(workdir, true);
                }
            }
            catch
            {
            }
        }

        void InitializeContext(BuildMessage msg)
        {
            // A fresh GUID per build gives each run its own ServerId, which the worker also uses
            // as the To value when polling for the run's messages.
            ExecutionContext.Data.ServerId = BuildServerConfig.Instance.ServerId + Guid.NewGuid().ToString();
            ExecutionContext.Data.SessionId = msg.SessionId;
        }
    }
}
