/*
 * Deploys a library to a target model through a platform-specific deployer. The constructor takes
 * the generator and DBMS ids from the descriptor's model properties. InternalDo, called from
 * BaseBuildCommand.Do, takes a KB state lock and gets a deployer for the generator, DBMS and
 * version. It hooks the deployer's events, runs Deploy with Configuration and releases the lock.
 * Deployer output lines are routed to the inherited OutputTarget by type, and the
 * before-reorganization event is re-raised to this command's subscribers.
 */
using System;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.LibraryDeployer;
using Jalnora.Udm.Framework.Multiuser;

namespace Jalnora.Library.BL.Commands
{
    public class DeployLibraryCommand : BaseBuildCommand
    {
        private DeployConfig m_Configuration;


        /// <summary>
        /// Crea el comando de build para la libreria indicada.
        /// </summary>
        /// <param name="libraryId">Identificador de la libreria.</param>
        /// <param name="targetModel">Modelo de destino.</param>
        public DeployLibraryCommand(string libraryId, KBModel targetModel, PlatformDescriptor descriptor, DeployConfig configuration)
        {
            // The descriptor is required because its ModelProperties supply Generator and DBMS
            // below. A null configuration is allowed, since the Configuration getter creates one
            // on demand.
            if (targetModel == null)
                throw new ArgumentNullException("targetModel");
            if (descriptor == null)
                throw new ArgumentNullException("descriptor");

            TargetModel = targetModel;
            DesignModel = TargetModel.GetDesignModel();
            PlatformDescriptor = descriptor;
            Configuration = configuration;
            Library = libraryId;

            // Generator and DBMS have public setters, so callers can change these values before
            // Do. DBMSVersion stays null unless it is set.
            Generator = descriptor.ModelProperties.GeneratorType;
            DBMS = descriptor.ModelProperties.DbmsType;
        }

        public DeployLibraryCommand(string libraryId, KBModel targetModel, PlatformDescriptor descriptor) :
            this(libraryId, targetModel, descriptor, null)
        {
        }

        public override CommandKey Key
        {
            get { throw new System.Exception("The method or operation is not implemented."); }
        }

        protected KBModel DesignModel { get; private set; }
        protected KBModel TargetModel { get; private set; }
        protected PlatformDescriptor PlatformDescriptor { get; private set; }
        public DeployConfig Configuration
        {
            get
            {
                // When the constructor received null, a DeployConfig is built from Library on
                // first read and that instance is reused afterwards. So the getter never returns
                // null.
                if (m_Configuration == null)
                    m_Configuration = new DeployConfig(Library);
                return m_Configuration;
            }
            private set { m_Configuration = value; }
        }
        public string Library { get; private set; }
        public int Generator { get; set; }
        public int DBMS { get; set; }
        public string DBMSVersion { get; set; }

        /// <summary>
        /// This Guid is static, so every instance of this class in the process uses the same owner
        /// id with the "LibraryDeploy" state name.
        /// </summary>
        private static Guid s_DeployLockId = Guid.NewGuid();
        private static string s_DeployLockName = "LibraryDeploy";

        #region Deploy

        protected override bool InternalDo()
        {
            bool success = false;

            PlatformSpecificDeployer d = null;
            try
            {
                // The finally block below releases this state whether Deploy returns or throws.
                // Exceptions then reach BaseBuildCommand.Do, which turns them into a false result.
                KBStateManager.AcquireState(s_DeployLockName, TargetModel, s_DeployLockId);

                d = DeployerFactory.GetDeployer(Generator, DBMS, DBMSVersion);
                d.BeforeReorganization += new BeforeReorganizationEvent(deployer_BeforeReorganization);
                d.OutputLine += new LineEvent(deployer_OutputLine);

                success = d.Deploy(Configuration);
            }
            finally
            {
                // d is still null if the factory threw. The handlers are removed so the deployer
                // keeps no reference to this command after InternalDo.
                if (d != null)
                {
                    d.BeforeReorganization -= new BeforeReorganizationEvent(deployer_BeforeReorganization);
                    d.OutputLine -= new LineEvent(deployer_OutputLine);
                }

                KBStateManager.ReleaseState(s_DeployLockName, TargetModel, s_DeployLockId);
            }

            return success;
        }

        #endregion

        #region Events / callbacks

        /// <summary>
        /// Passes the same args object on to this command's subscribers, and does nothing when
        /// there are none.
        /// </summary>
        protected void deployer_BeforeReorganization(ReorganizationCancelEventArgs args)
        {
            if (BeforeReorganization != null)
                BeforeReorganization(args);
        }

        protected void deployer_OutputLine(LineEventArgs args)
        {
            IOutputTargetPlus ot = OutputTarget;
            // If the target also implements IOutputService, the "Build" output is selected before
            // each line is written. A null target stops here.
            IOutputService os = ot as IOutputService;
            if (os != null)
                os.SelectOutput("Build");

            if (ot == null)
                return;

            // Normal, warning and error lines map to the matching Add methods. Section lines use
            // the text as both name and title, and SectionEnd closes with args.Success. Any other
            // type is ignored.
            switch (args.Type)
            {
                case LineEventType.Normal:
                    ot.AddLine(args.Line);
                    break;
                case LineEventType.Warning:
                    ot.AddWarningLine(args.Line);
                    break;
                case LineEventType.Error:
                    ot.AddErrorLine(args.Line);
                    break;
                case LineEventType.SectionBegin:
                    ot.StartSection(args.Line, args.Line);
                    break;
                case LineEventType.SectionEnd:
                    ot.EndSection(args.Line, args.Line, args.Success);
                    break;
            }
        }

        /// <summary>
        /// Evento que se dispara durante el proceso de build, antes de comenzar con
        /// la reorganizacion del modelo (DOPDB).
        /// </summary>
        public event BeforeReorganizationEvent BeforeReorganization;

        #endregion
    }
}
