/*
 * Console entry point: it keeps prompting for settings until both the queue client and the build
 * server configuration are complete, then starts the queue listener and reads commands until
 * "exit". The "config" command reruns the prompts and restarts the listener. While prompts or
 * usage text are on screen, logging is suspended, so worker output is buffered rather than
 * interleaved and is flushed afterwards.
 */
using System;
using QClient;

namespace BuildServer
{
    class Program
    {
        static QueueListener listener;

        static void Main(string[] args)
        {
            listener = new QueueListener();
            // Both checks go through lazily loaded instances, so the first pass also reads the
            // saved files.
            while (ClientConfiguration.Instance.MissingConfig || BuildServerConfig.Instance.MissingConfig)
            {
                Console.WriteLine(" Server Configuration Missing ! ");
                Config();
            }

            listener.StartListener();
            // Any line other than "exit", including "config", is followed by the usage text.
            while (!ProcExitCommand(Console.ReadLine()))
            {
                Usage();
            }
            listener.Stop();
        }

        static bool ProcExitCommand(string cmd)
        {
            // Lowercased first, so "EXIT" and "Config" are accepted.
            cmd = cmd.ToLower();
            switch (cmd)
            {
                case "exit":
                    return true;
                case "config":
                    Config();
                    // The listener is stopped and started again after the new settings are saved;
                    // Stop waits only for the polling thread, not for builds in progress.
                    listener.Stop();
                    listener.StartListener();
                    break;
            }
            return false;
        }

        static void Usage()
        {
            SuspendLog();
            Console.WriteLine("---------------- Usage ----------------");
            Console.WriteLine("\tconfig ( Enter in configuration mode )");
            Console.WriteLine("\texit  ( Stop Server and Quit )");
            KeyWait();
            ResumeLog();
        }

        /// <summary>
        /// Each prompt shows the current value where there is one, and pressing Enter keeps it.
        /// Client settings are saved right after the URI prompt, and build server settings at the
        /// end.
        /// </summary>
        static void Config()
        {
            SuspendLog();
            Console.WriteLine("---------------- Config ----------------");

            if (ClientConfiguration.Instance.Uri != @"/")
            {
                Console.Write(string.Format("Queue Server Uri: ('Enter' to leave current:{0} )", ClientConfiguration.Instance.Uri));
            }
            else
            {
                Console.Write("Queue Server URI:");
            }
            string p1 = Console.ReadLine();
            if (!string.IsNullOrEmpty(p1))
            {
                ClientConfiguration.Instance.Uri = p1;
            }

            ClientConfiguration.Instance.SaveConfig();

            // An unset working folder reads back as "\" because the getter appends a backslash, so
            // the check compares against that rather than an empty string.
            if (BuildServerConfig.Instance.WorkingDirectory != @"\")
            {
                Console.Write(string.Format("Local Working Folder: ('Enter' to leave current:{0} )", BuildServerConfig.Instance.WorkingDirectory));
            }
            else
            {
                Console.Write("Local Working Folder:");
            }
            string workFolder = Console.ReadLine();
            if (!string.IsNullOrEmpty(workFolder))
            {
                BuildServerConfig.Instance.WorkingDirectory = workFolder;
            }


            if (!string.IsNullOrEmpty(BuildServerConfig.Instance.DBServerAddress))
            {
                Console.Write(string.Format("DB Server: ('Enter' to leave current:{0} )", BuildServerConfig.Instance.DBServerAddress));
            }
            else
            {
                Console.Write("DB Server:");
            }
            string p2 = Console.ReadLine();
            if (!string.IsNullOrEmpty(p2))
            {
                BuildServerConfig.Instance.DBServerAddress = p2;
            }

            if (!string.IsNullOrEmpty(BuildServerConfig.Instance.ServerId))
            {
                Console.Write(string.Format("Server Id: ('Enter' to leave current:{0} )", BuildServerConfig.Instance.ServerId));
            }
            else
            {
                Console.Write("Server Id:");
            }
            string p3 = Console.ReadLine();
            if (!string.IsNullOrEmpty(p3))
            {
                BuildServerConfig.Instance.ServerId = p3;
            }

            Console.Write(string.Format("Force Credentials: ('Enter' to leave current:{0} )", BuildServerConfig.Instance.ForceCredentials.ToString()));
            string p4 = Console.ReadLine();
            if (!string.IsNullOrEmpty(p4))
            {
                // Only "true", in any case, turns it on; any other non-empty answer turns it off.
                BuildServerConfig.Instance.ForceCredentials = p4.ToLower() == "true";
            }
            // DB user and password are asked for only when credentials are forced, which is also
            // the only case in which Worker uses them.
            if (BuildServerConfig.Instance.ForceCredentials)
            {
                if (!string.IsNullOrEmpty(BuildServerConfig.Instance.DBUser))
                {
                    Console.Write(string.Format("DB User: ('Enter' to leave current:{0} )", BuildServerConfig.Instance.DBUser));
                }
                else
                {
                    Console.Write("DB User:");
                }
                string p5 = Console.ReadLine();
                if (!string.IsNullOrEmpty(p5))
                {
                    BuildServerConfig.Instance.DBUser = p5;
                }

                if (!string.IsNullOrEmpty(BuildServerConfig.Instance.DBPassword))
                {
                    // The stored password is not echoed; the prompt shows asterisks instead.
                    Console.Write(string.Format("DB Password: ('Enter' to leave current:{0} )", "******"));
                }
                else
                {
                    Console.Write("DB Password:");
                }
                string p6 = Console.ReadLine();
                if (!string.IsNullOrEmpty(p6))
                {
                    BuildServerConfig.Instance.DBPassword = p6;
                }
            }
            BuildServerConfig.Instance.SaveConfig();

            KeyWait();
            ResumeLog();
        }

        /// <summary>
        /// Disabling the Logger buffers its output until ResumeLog; this marker line goes straight
        /// to the console.
        /// </summary>
        static void SuspendLog()
        {
            Logger.Enabled = false;
            Console.WriteLine("--> Log Suspended.");
        }

        static void ResumeLog()
        {
            Console.WriteLine("--> Resume Log.");
            Logger.Enabled = true;
        }

        static void KeyWait()
        {
            Console.WriteLine("\npress any key to continue.");
            Console.ReadKey();
        }
    }
}
