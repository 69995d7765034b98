/*
 * Turns business process diagrams into XPDL packages and writes each one as an indented .xpdl XML
 * file through XmlSerializer. The public Export overloads funnel into InternalExport, which loops
 * over the diagrams, builds a PackageType per diagram with ExportPackage and serializes it.
 * ExportPackage first computes a shared base offset, then fills the header, pools, connectors,
 * artifacts and processes; the node and connector coordinate code reads that offset, so it has to
 * run first. Pools are exported before processes, and an embedded sub-process's flow node before
 * its activity set, because both steps store ids on model elements that later steps read back. The
 * cancel flag and the export options are instance state read during the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Exceptions;
using Jalnora.Udm.Framework;

using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Serialization;
using Jalnora.Aldanix.Common.Properties;
using Jalnora.Aldanix.Common.Symbols;
using CaldaTro.Common.Parts;
using Polar.Zip;
using System.Runtime.InteropServices;
using System.Drawing;

namespace Jalnora.Aldanix.Interop.Xpdl
{
	/// <summary>
	/// An instance holds the current options, the cancel flag and the coordinate offset of the
	/// diagram being exported; these fields are overwritten for each export call and each diagram,
	/// and nothing synchronizes them.
	/// </summary>
	public class XpdlExportManager: IExportManager<XpdlExportOptions>
	{
		/// <summary>
		/// Computed once for the type; SerializeToXml checks a package name against these
		/// characters to decide whether it can be used as a file name.
		/// </summary>
		static private readonly char[] s_InvalidPathChars = Path.GetInvalidPathChars();
		/// <summary>
		/// Shift that moves the leftmost and topmost elements of the current diagram to
		/// non-negative coordinates; CalculateBaseOffset sets it, and the graphics-info methods use
		/// it for elements with no enclosing sub-process.
		/// </summary>
		private SizeF m_BaseOffset = SizeF.Empty;
		/// <summary>
		/// Set by InternalExport before its loop; only the file-writing SerializeToXml reads it, so
		/// the TextWriter overload of Export works without it.
		/// </summary>
		private XpdlExportOptions m_Options;
		/// <summary>
		/// Set by Cancel and polled by InternalExport before each diagram.
		/// </summary>
		private bool m_CancelPending;

        #region IExportManager<XpdlExportOptions> Members

        /// <summary>
        /// Exports every business process diagram of the model. When the design model has none, a
        /// warning is written and InternalExport still runs over the empty set, so the result is
        /// true and no files are written.
        /// </summary>
        public bool Export(string location, KBModel targetModel, XpdlExportOptions options, IOutputTargetPlus output)
        {
            if (!targetModel.GetDesignModel().HasEntities(typeof(BusinessProcessDiagramObject).GUID))
            {
                output.AddWarningLine(Resources.Messages.NoDiagramsToExport);
            }
            return InternalExport(location, targetModel, BusinessProcessDiagramObject.GetAll(targetModel.GetDesignModel()), options, output);
        }

        /// <summary>
        /// Exports a caller-chosen set of diagrams. Count() enumerates the sequence here and
        /// InternalExport enumerates it again, so a lazily computed sequence is evaluated twice;
        /// with null output no warning is written.
        /// </summary>
        public bool Export(string location, KBModel targetModel, IEnumerable<BusinessProcessDiagramObject> diagrams, XpdlExportOptions options, IOutputTargetPlus output)
        {
            if (diagrams.Count() == 0 && output != null)
            {
                output.AddWarningLine(Resources.Messages.NoDiagramsToExport);
            }
            
            return InternalExport(location, targetModel, diagrams, options, output);
        }

        /// <summary>
        /// Builds one diagram's package and writes it to the given writer instead of a file.
        /// Options and output are not read, and any exception reaches the caller instead of being
        /// logged; when it returns, the result is true.
        /// </summary>
        internal bool Export(TextWriter writer, BusinessProcessDiagramObject diagram, XpdlExportOptions options, IOutputTargetPlus output)
        {
            PackageType package = ExportPackage(diagram);

            SerializeToXml(writer, package);

            return true;
        }
        #endregion  

        #region Methods

        /// <summary>
        /// Only requests cancellation: the diagram being exported is finished and written, and
        /// InternalExport stops before the next one and returns false.
        /// </summary>
        public void Cancel()
        {
            m_CancelPending = true;
        }

        /// <summary>
        /// Drives a file export: opens an output section, builds and writes each diagram in turn
        /// and reports the overall result. The first exception stops the loop, is written to output
        /// and logged, and makes the result false; files already written for earlier diagrams stay
        /// on disk. The finally block closes the section with the final success value, after
        /// failure and cancellation too.
        /// </summary>
        private bool InternalExport(string location, KBModel targetModel, IEnumerable<BusinessProcessDiagramObject> diagrams, XpdlExportOptions options, IOutputTargetPlus output)
        {
            bool success = true;

            // Output is optional throughout this method; with null output the export runs
            // silently.
            if (output != null)
            {
                output.Clear();
                output.Show();
                output.StartSection(Resources.Messages.ExportToXpdl, Resources.Messages.ExportToXpdl);
            }

            try
            {
                // Stored before the loop because SerializeToXml reads the file-name option for
                // each diagram.
                m_Options = options;
                foreach (BusinessProcessDiagramObject diagram in diagrams)
                {
                    // Checked before a diagram starts, so cancellation does not interrupt a
                    // diagram in the middle of writing.
                    if (m_CancelPending)
                    {
                        success = false;
                        break;
                    }

                    if (output != null)
                    {
                        output.AddLine(Resources.Messages.FormatExportingProcess(diagram.QualifiedName.ToString()));
                    }

                    // The package is built completely in memory before the file is opened, so an
                    // exception while building leaves no file for this diagram.
                    var package = ExportPackage(diagram);
                    SerializeToXml(location, diagram.Id, package);
                }
            }
            catch (Exception ex)
            {
                success = false;
                if (output != null)
                {
                    output.AddErrorLine(Resources.Messages.UnexpecetedError);
                    output.AddErrorLine(ex);
                }
                ExceptionManager.LogException(ex);
            }
            finally
            {
                if (output != null)
                {
                    
                    output.EndSection(Resources.Messages.ExportToXpdl, Resources.Messages.ExportToXpdl, success);
                }
            }
            return success;
        }

        /// <summary>
        /// Finds the smallest X and Y over all elements of the diagram document and keeps only the
        /// negative part, as a positive shift. For example, minimums (-30, 20) give an offset of
        /// (30, 0), and minimums (5, 8) give no offset. An empty document leaves both minimums at
        /// positive infinity, so the offset stays empty.
        /// </summary>
        private void CalculateBaseOffset(BusinessProcessDiagramObject diagram)
        {
            PointF min = new PointF(float.PositiveInfinity, float.PositiveInfinity);

            foreach (DiagramElement element in diagram.DiagramPart.Document)
            {
                PointF location = element.GraphicalProperties.Location;
                if (location.X < min.X)
                {
                    min.X = location.X;
                }
                if (location.Y < min.Y)
                {
                    min.Y = location.Y;
                }
            }

            // Reset on every call so an offset from a previously exported diagram does not carry
            // over.
            m_BaseOffset = SizeF.Empty;

            if (min.X < 0)
            {
                m_BaseOffset.Width = -min.X;
            }

            if (min.Y < 0)
            {
                m_BaseOffset.Height = -min.Y;
            }
        }

        #region Export xpdl specific methods

        /// <summary>
        /// Builds the complete XPDL package for one diagram; the package id is the diagram Guid and
        /// its name the qualified name, which SerializeToXml later uses as the file name.
        /// </summary>
        private PackageType ExportPackage(BusinessProcessDiagramObject diagram)
        {
            // Must come first: every NodeGraphicsInfo and ConnectorGraphicsInfo built below reads
            // m_BaseOffset.
            CalculateBaseOffset(diagram);

            PackageType package = new PackageType();
            package.Id = diagram.Guid.ToString();
            package.Name = diagram.QualifiedName.ToString();

            ExportHeader(package, diagram);
            ExportRedefinableHeader(package, diagram);
            ExportExternalPackages(package, diagram);
            ExportParticipants(package, diagram);
            // Pools precede processes because ExportPool, through GetPoolProcessId, may create and
            // store the pool's process id, which ExportProcess then reads for the same pool.
            ExportPools(package, diagram);
            ExportMessageConnectors(package, diagram);
            ExportAssociationConnectors(package, diagram);
            ExportArtifacts(package, diagram);
            ExportProcesses(package, diagram);
            return package;
        }

        /// <summary>
        /// Creation and modification dates are both the current UTC time formatted with the current
        /// culture, so each export stamps new values; description and documentation come from the
        /// diagram and its DocumentationPart.
        /// </summary>
        private void ExportHeader(PackageType package, BusinessProcessDiagramObject diagram)
        {
            package.PackageHeader = new PackageHeader()
            {
                XPDLVersion = new XPDLVersion() { Value = "2.2" },
                Vendor = new Vendor() { Value = ToolIds.ALDANIX },
                Created = new Created() { Value = DateTime.UtcNow.ToString() },
                ModificationDate = new ModificationDate() { Value = DateTime.UtcNow.ToString() },
                Description = new Description() { Value = diagram.Description },
                Documentation = new Documentation() { Value = diagram.Parts.Get<DocumentationPart>().EditableContent }

            };
        }

        /// <summary>
        /// The author comes from the diagram's user name; the version and country key are fixed
        /// literals, not read from the diagram.
        /// </summary>
        private void ExportRedefinableHeader(PackageType package, BusinessProcessDiagramObject diagram)
        {
            package.RedefinableHeader = new RedefinableHeader()
            {
                Author = new Author() { Value = diagram.UserName },
                Version = new Version() { Value = "1.0" },
                Countrykey = new Countrykey() { Value = "UY" }
            };
        }

        /// <summary>
        /// Writes an empty element; no external packages are collected.
        /// </summary>
        private void ExportExternalPackages(PackageType package, BusinessProcessDiagramObject diagram)
        {
            package.ExternalPackages = new ExternalPackages();
        }

        /// <summary>
        /// Writes an empty element; no participants are collected.
        /// </summary>
        private void ExportParticipants(PackageType package, BusinessProcessDiagramObject diagram)
        {
            package.Participants = new Participants();
        }

        /// <summary>
        /// Exports one XPDL pool per diagram pool and appends an extra pool for the main process.
        /// The extra pool's Process value is the diagram Guid, the id ExportProcess gives the
        /// process exported with a null pool, and its own id is the DiagramPart Guid. It has a
        /// hidden boundary, no lanes and a zero-size box at the origin.
        /// </summary>
        private void ExportPools(PackageType package, BusinessProcessDiagramObject diagram)
        {
            BusinessProcessDiagramDocument document = diagram.DiagramPart.BPDiagramDocument;
            List<Pool> list = document.GetElements<Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Pool>().Select((pool) =>
            {
                return ExportPool(pool);
            }).ToList();

            list.Add(new Pool()
            {
                Id = diagram.DiagramPart.Guid.ToString(),
                Process = diagram.Guid.ToString(), 
                Name = "Main process", 
                BoundaryVisible = false, 
                Lanes = new Lanes(), 
                NodeGraphicsInfos = new NodeGraphicsInfos() 
                { 
                     NodeGraphicsInfo = new NodeGraphicsInfo[] 
                     {
                          new NodeGraphicsInfo()
                          {
                               // Zero width, height and coordinates are marked as specified so the
                               // serializer writes them instead of omitting them.
                               WidthSpecified = true, Width = 0,
                               HeightSpecified = true, Height = 0,
                               Coordinates = new Coordinates()
                               {
                                    XCoordinateSpecified = true, XCoordinate = 0,
                                    YCoordinateSpecified = true, YCoordinate = 0
                               }
                          }
                     }
                }
             });

            package.Pools = new Pools() { Pool = list.ToArray() };


        }

        /// <summary>
        /// Maps a diagram pool to an XPDL pool whose Process reference comes from GetPoolProcessId,
        /// tying it to the WorkflowProcess that ExportProcess builds for the same pool; each lane
        /// from GetAllLanes goes through ExportLane.
        /// </summary>
        private Pool ExportPool(Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Pool pool)
        {
            return new Pool()
            {
                Id = pool.Guid.ToString(),
                Process = GetPoolProcessId(pool),
                Name = pool.ElementName,
                BoundaryVisible = true,
                NodeGraphicsInfos = ExportNodeGraphicsInfos(pool),
                Lanes = new Lanes() { Lane = pool.GetAllLanes().Select((lane) =>
                {
                    return ExportLane(lane);
                }).ToArray() }
            };
        }

        /// <summary>
        /// Nested lanes are written only as references to their ids; the lane's own coordinates are
        /// relative to its direct parent, as chosen in ExportNodeGrpahicsInfo.
        /// </summary>
        private Lane ExportLane(Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Lane lane)
        {
             return new Lane()
            {
                 Id = lane.Guid.ToString(),
                 Name = lane.ElementName,
                 NestedLane = lane.Lanes.Select((nestedLane) =>
                 {
                      return new LaneNestedLane() { LaneId = nestedLane.Guid.ToString() };
                 }).ToArray(),
                NodeGraphicsInfos = ExportNodeGraphicsInfos(lane)
            };
        }

        /// <summary>
        /// Collects every connector of the document whose type is MessageFlow into the
        /// package-level message flows.
        /// </summary>
        private void ExportMessageConnectors(PackageType package, BusinessProcessDiagramObject diagram)
        {
            package.MessageFlows = new MessageFlows()
            {
                MessageFlow = diagram.DiagramPart.Document.GetElements<Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Connector>().Where(connector =>
                {
                     return connector.ConnectorType == Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ConnectorType.MessageFlow;
                }).Select(connector =>
                {
                     return ExportMessageConnector(connector);
                }).ToArray()
            };
        }

        /// <summary>
        /// Source and target are the Guids of the linked elements; the casts require both ends of
        /// the link to be DiagramElements.
        /// </summary>
        private MessageFlow ExportMessageConnector(Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Connector connector)
        {
            return new MessageFlow()
            {
                Id = connector.Guid.ToString(),
                Source = ((DiagramElement)((DiagramLink)connector).From).Guid.ToString(),
                Target = ((DiagramElement)((DiagramLink)connector).To).Guid.ToString(),
                Name = connector.Text,
                ConnectorGraphicsInfos = ExportConnectorGraphicsInfos(connector)
            };
        }

        /// <summary>
        /// Same as the message flows, but for connectors of type Association, written to the
        /// package-level associations.
        /// </summary>
        private void ExportAssociationConnectors(PackageType package, BusinessProcessDiagramObject diagram)
        {
            package.Associations = new Associations()
            {
                  Association = diagram.DiagramPart.Document.GetElements<Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Connector>().Where(connector =>
                {
                     return connector.ConnectorType == Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ConnectorType.Association;
                }).Select((connector) =>
                {
                     return ExportAssociationConnector(connector);
                }).ToArray()
            };
        }

        /// <summary>
        /// Built like a message flow: the ids of both ends, the connector text as name, and the
        /// path coordinates.
        /// </summary>
        private Association ExportAssociationConnector(Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Connector connector)
        {
            return new Association()
            {
                Id = connector.Guid.ToString(),
                Source = ((DiagramElement)((DiagramLink)connector).From).Guid.ToString(),
                Target = ((DiagramElement)((DiagramLink)connector).To).Guid.ToString(),
                Name = connector.Text,
                ConnectorGraphicsInfos = ExportConnectorGraphicsInfos(connector)
            };
        }

        /// <summary>
        /// Exports all artifacts of the document at package level, in the order GetElements returns
        /// them.
        /// </summary>
        private void ExportArtifacts(PackageType pacakge, BusinessProcessDiagramObject diagram)
        {
            List<Artifact> list = diagram.DiagramPart.Document.GetElements<Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Artifact>().Select((artifact) =>
            {
                return ExportArtifact(artifact);
            }).ToList();

            pacakge.Artifacts = new Artifacts() { Artifact = list.ToArray() };
        }

        /// <summary>
        /// Every artifact gets id, name and graphics; groups and text annotations also get a type
        /// and their own content, while any other artifact type is written without an ArtifactType.
        /// </summary>
        private Artifact ExportArtifact(Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Artifact artifact)
        {
            Artifact xpdlArtifact = new Artifact()
            {
                Id = artifact.Guid.ToString(),
                Name = artifact.ElementName,
                NodeGraphicsInfos = ExportNodeGraphicsInfos(artifact)
            };

            // The nested Group element repeats the artifact's id and name.
            if (artifact is Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Group)
            {
                xpdlArtifact.ArtifactType = ArtifactArtifactType.Group;
                xpdlArtifact.Group = new Group()
                {
                    Id = artifact.Guid.ToString(),
                    Name = artifact.ElementName
                };
            }

            if (artifact is Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.TextAnnotation)
            {
                xpdlArtifact.ArtifactType = ArtifactArtifactType.Annotation;
                xpdlArtifact.TextAnnotation = ((Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.TextAnnotation)artifact).Text;
            }


            return xpdlArtifact;
        }

        /// <summary>
        /// The main process, exported with a null pool, comes first, followed by one process per
        /// pool. Its id is the diagram Guid, which matches the Process reference of the extra pool
        /// added by ExportPools.
        /// </summary>
        private void ExportProcesses(PackageType package, BusinessProcessDiagramObject diagram)
        {
            List<ProcessType> list = new List<ProcessType>();
            list.Add(ExportProcess(diagram,null));

            list.AddRange(diagram.DiagramPart.Document.GetElements<Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Pool>().Select((pool =>
            {
                 return ExportProcess(diagram, pool);
            })));

            package.WorkflowProcesses = new WorkflowProcesses() { WorkflowProcess = list.ToArray() };
        }

        /// <summary>
        /// Builds one WorkflowProcess. With a null pool it takes the elements outside any pool,
        /// lane or sub-process; with a pool it takes the elements of that pool and its lanes.
        /// Activities are materialized with ToArray before ActivitySets, and that order matters:
        /// exporting an embedded sub-process as an activity stores a fresh ActivitySetId on it,
        /// which ExportEmbeeddedSubProcess then reads back.
        /// </summary>
        private ProcessType ExportProcess(BusinessProcessDiagramObject diagram, Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Pool pool)
        {
            ProcessType process = new ProcessType();
            // Created comes from the diagram timestamp converted to UTC and formatted with the
            // current culture; the description is written empty.
            process.ProcessHeader = new ProcessHeader()
            {
                Created = new Created() { Value = diagram.Timestamp.ToUniversalTime().ToString() },
                Description = new Description() { Value = "" }
            };

            process.RedefinableHeader = new RedefinableHeader()
            {
                Countrykey = new Countrykey() { Value = "UY" }
            };


            if (pool == null)
            {
                process.Id = diagram.Guid.ToString();
                // GetMainProcessElements already drops nodes under a swim lane or sub-process; the
                // Root check also drops those whose root element is a pool.
                process.Activities = new Activities()
                {
                    Activity = GetMainProcessElements<FlowNode>(diagram.DiagramPart.Document)
                    .Where((node) => { return node.Root is Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Pool == false; })
                    .Select((node) =>
                    {
                        return ExportFlowNode(node);
                    }).ToArray()
                };

                // Only sequence flows become transitions; message flows and associations are
                // written at package level.
                process.Transitions = new Transitions()
                {
                    Transition = GetMainProcessElements<Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Connector>(diagram.DiagramPart.Document)
                    .Where((connector) => { return connector.Root is Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Pool == false && connector.ConnectorType == Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ConnectorType.SequenceFlow; })
                    .Select((connector) =>
                    {
                        return ExportSequenceConnector(connector);
                    }).ToArray()
                };

                // Embedded sub-processes from the document whose root is not a pool get activity
                // sets; call activities are excluded because ExportActivity writes them as SubFlow
                // references.
                process.ActivitySets = new ActivitySets()
                {
                    ActivitySet = diagram.DiagramPart.Document.GetElements<Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.SubProcess>().Where((element) =>
                    {
                        return element.SubProcessType == Jalnora.Aldanix.Common.Properties.SubProcess.Type_Enum.Embedded &&
                               element.Root is Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Pool == false;
                    }).Select((element) =>
                    {
                        return ExportEmbeeddedSubProcess(element);
                    }).ToArray()
                };
            }
            else
            {
                // The same id that ExportPool wrote into the pool's Process reference.
                process.Id = GetPoolProcessId(pool);
                process.Activities = new Activities()
                {
                    Activity = GetPoolElements<FlowNode>(pool).Select((element) =>
                    {
                        return ExportFlowNode(element);
                    }).ToArray()
                };

                process.Transitions = new Transitions()
                {
                    Transition = GetPoolElements<Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Connector>(pool)
                    .Where((element) => { return element.ConnectorType == Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.ConnectorType.SequenceFlow; })
                    .Select((element) =>
                    {
                        return ExportSequenceConnector(element);
                    }).ToArray()
                };

                // Activity sets for a pool come from every element of pool.GetDescendants() that
                // is an embedded sub-process.
                process.ActivitySets = new ActivitySets()
                {
                    ActivitySet = pool.GetDescendants().Where((element) =>
                    {
                        return element is Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.SubProcess && ((Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.SubProcess)element).SubProcessType == Jalnora.Aldanix.Common.Properties.SubProcess.Type_Enum.Embedded;
                    }).Select((element) =>
                    {
                        return ExportEmbeeddedSubProcess((Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.SubProcess)element);
                    }).ToArray()
                };    
            }


            return process;
        }

        /// <summary>
        /// Lazily yields the document elements of type T that are not nested under a SwimLane or
        /// SubProcess. It walks up the parent chain and stops at the first such ancestor; an
        /// element with no parent counts as part of the main process. For example, a task directly
        /// under a lane is skipped, while a task whose ancestors are neither lanes nor
        /// sub-processes is yielded.
        /// </summary>
        private static IEnumerable<T> GetMainProcessElements<T>(DiagramDocument document) where T : DiagramElement
        {
            foreach (T element in document.OfType<T>())
            {
                DiagramElement current = element;
                DiagramElement parent = current.Parent;
                bool isMainNode = true;
                while (parent != null && isMainNode != false)
                {
                    isMainNode = !(parent is Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.SwimLane) && !(parent is Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.SubProcess);
                    parent = parent.Parent;
                }

                if (isMainNode)
                {
                    yield return element;
                }
            }

        }

        /// <summary>
        /// Breadth-first walk over a pool and its lanes: each dequeued swim lane enqueues its child
        /// lanes, then yields matching elements from its Children and InterLanesConnectors
        /// compartments. Elements of the pool itself therefore come first, then those of its lanes
        /// level by level; elements inside sub-processes are not reached here.
        /// </summary>
        private static IEnumerable<T> GetPoolElements<T>(Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Pool pool) where T : DiagramElement
        {
            Queue<Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.SwimLane> swimLanes = new Queue<Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.SwimLane>();
            swimLanes.Enqueue(pool);

            while (swimLanes.Count > 0)
            {
                var swimLane = swimLanes.Dequeue();

                // The foreach cast requires the Lanes compartment to hold only Lane elements.
                foreach (Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Lane lane in swimLane.GetCompartment("Lanes"))
                {
                    swimLanes.Enqueue(lane);
                }

                foreach (T element in GetCompartmentElements<T>(swimLane.GetCompartment("Children")))
                {
                    yield return element;
                }


                foreach (T element in GetCompartmentElements<T>(swimLane.GetCompartment("InterLanesConnectors")))
                {
                    yield return element;
                }
            }
        }

        /// <summary>
        /// Yields the compartment's elements of type T, plus the T-typed items in each activity's
        /// Events compartment and, recursively, matching elements inside groups. It does not
        /// descend into sub-process children; those are gathered by ExportEmbeeddedSubProcess for
        /// activity sets.
        /// </summary>
        static IEnumerable<T> GetCompartmentElements<T>(CompositeElementCompartment compartment) where T : DiagramElement
        {
            foreach (DiagramElement element in compartment)
            {
                if (element is T)
                {
                    yield return (T)element;
                }

                if (element is Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Activity)
                {
                    foreach (T evt in ((Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Activity)element).GetCompartment("Events").OfType<T>())
                    {
                        yield return evt;
                    }
                }

                if (element is Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Group)
                {
                    foreach (T groupElem in GetCompartmentElements<T>(((Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Group)element).GetCompartment("ChildrenCompartment")))
                    {
                        yield return groupElem;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the activity set for an embedded sub-process. Its id is read from the
        /// ActivitySetId property that ExportActivity writes when the same sub-process is exported
        /// as a flow node, so that export has to happen first in the same run for the BlockActivity
        /// reference and the set id to agree. Transitions take every connector found in the
        /// Children compartment, without the sequence-flow filter the process methods apply.
        /// </summary>
        private ActivitySet ExportEmbeeddedSubProcess(Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.SubProcess process)
        {
            return new ActivitySet()
            {
                 Id = process.GetPropertyValue<string>("ActivitySetId"),
                 Name = process.ElementName,
                 Activities = new Activities(){
                     Activity = GetCompartmentElements<FlowNode>(process.GetCompartment("Children")).Select(
                        (element) =>
                        {
                            return ExportFlowNode(element);
                        }).ToArray()
                 },
                Transitions = new Transitions()
                {
                    Transition = GetCompartmentElements<Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Connector>(process.GetCompartment("Children")).Select(
                        (connector) =>
                        {
                            return ExportSequenceConnector(connector);
                        }).ToArray()
                }
            };
        }

        /// <summary>
        /// Dispatches on the node's runtime type; a node that is not an activity, flow event or
        /// gateway throws, and InternalExport then fails the whole export.
        /// </summary>
        private Activity ExportFlowNode(FlowNode node)
        {
            if (node is Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Activity)
            {
                return ExportActivity((Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Activity)node);
            }
            else if (node is Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.FlowEvent)
            {
                return ExportFlowEvent((Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.FlowEvent)node);
            }
            else if (node is Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Gateway)
            {
                return ExportGateway((Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Gateway)node);
            }
            else
            {
                throw new ArgumentException("Unknow flow node type: " + node.GetType().Name);
            }
        }

        /// <summary>
        /// Maps an activity: common fields, an optional loop from the PWFTask properties, then an
        /// implementation that depends on whether the activity is a task or a sub-process.
        /// </summary>
        private Activity ExportActivity(Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Activity activity)
        {
            Activity xpdlActivity = new Activity();
            xpdlActivity.Id = activity.Guid.ToString();
            xpdlActivity.Name = ((Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.FlowNode)activity).Name;
            xpdlActivity.Description = new Description() { Value = "" };
            xpdlActivity.ExtendedAttributes = new ExtendedAttribute1[0];
            xpdlActivity.NodeGraphicsInfos = ExportNodeGraphicsInfos(activity);

            // Loop code M gives a multi-instance loop and S a standard loop; any other value,
            // including null, writes no Loop.
            string loopType = activity.GetPropertyValue<string>("PWFTaskLopType");
            if (loopType == "M") //MultiInstance
            {
                Loop xpdlLoop = new Loop();
                xpdlLoop.LoopType = LoopLoopType.MultiInstance;

                // Only the P ordering code fills the multi-instance details; any other code leaves
                // the loop's Item empty.
                if (activity.GetPropertyValue<string>("PWFTaskMIOrd") == "P")
                {
                    xpdlLoop.Item = new LoopMultiInstance()
                    {
                        MI_Ordering = LoopMultiInstanceMI_Ordering.Parallel,
                        MI_FlowCondition = ConvertLoopMIFlowCondition(activity.GetPropertyValue<string>("PWFTaskMIFlowCond"))
                    };
                }

                xpdlActivity.Loop = xpdlLoop;
            }
            else if (loopType == "S") //Standard
            {
                Loop xpdlLoop = new Loop();
                xpdlLoop.LoopType = LoopLoopType.Standard;

                // A test time of A means after execution and anything else before; the maximum is
                // written as text, so 5 becomes "5".
                xpdlLoop.Item = new LoopStandard()
                {
                    TestTime = activity.GetPropertyValue<string>("PWFTaskLopTestTime") == "A" ? LoopStandardTestTime.AfterExecution : LoopStandardTestTime.BeforeExecution,
                    LoopMaximum = activity.GetPropertyValue<int>("PWFTaskLopMax").ToString()
                };

                xpdlActivity.Loop = xpdlLoop;
            }


            if (activity is Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Task)
            {
                Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Task task = (Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Task)activity;
                Task xpdlTask = new Task();

                // Script and User tasks get their own task element; other task types keep an empty
                // Task inside the implementation.
                switch (task.TaskType)
                {
                    case Jalnora.Aldanix.Common.Properties.Task.Type_Enum.Script:
                        xpdlTask.Item = new TaskScript();
                        break;
                    case Jalnora.Aldanix.Common.Properties.Task.Type_Enum.User:
                        xpdlTask.Item = new TaskUser();
                        break;
                }

                xpdlActivity.Item = new Implementation()
                {
                    Items = new object[] { xpdlTask }
                };
            }
            else if (activity is Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.SubProcess)
            {
                Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.SubProcess process = (Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.SubProcess)activity;
                // A call activity is written as a SubFlow pointing at the called diagram's Guid,
                // resolved through the application reference's entity key; when the process, its
                // reference or the diagram is missing, Guid.Empty is written.
                if (process.SubProcessType == Jalnora.Aldanix.Common.Properties.SubProcess.Type_Enum.CallActivity)
                {
                    Guid processGuid = Guid.Empty;
                    if (process.Process != null && process.Process.ApplicationReference != null)
                    {
                        BusinessProcessDiagramObject diagram = BusinessProcessDiagramObject.Get(activity.KBModel, process.Process.ApplicationReference.EntityKey);
                        if (diagram != null)
                        {
                            processGuid = diagram.Guid;
                        }
                    }

                    xpdlActivity.Item = new Implementation()
                    {
                        Items = new object[] 
                        { 
                            new SubFlow(){ PackageRef = processGuid.ToString() }
                        }
                    };

                }
                else
                {
                    // A new id is generated on every export and stored on the model element, so
                    // exporting changes the model and the id differs between runs;
                    // ExportEmbeeddedSubProcess reads this value for the matching activity set.
                    string activitySetid = Guid.NewGuid().ToString();
                    process.SetPropertyValue("ActivitySetId", activitySetid);

                    xpdlActivity.Item = new BlockActivity()
                    {
                        ActivitySetId = activitySetid
                    };
                }
            }

            return xpdlActivity;
        }

        /// <summary>
        /// Maps the PWFTaskMIFlowCond code: O, N and C give One, None and Complex; any other value,
        /// including null, gives All.
        /// </summary>
        private LoopMultiInstanceMI_FlowCondition ConvertLoopMIFlowCondition(string value)
        {
            switch (value)
            {
                case "O": return LoopMultiInstanceMI_FlowCondition.One;
                case "N": return LoopMultiInstanceMI_FlowCondition.None;
                case "C": return LoopMultiInstanceMI_FlowCondition.Complex;
                default: return LoopMultiInstanceMI_FlowCondition.All;
            }
        }

        /// <summary>
        /// Maps start, intermediate and end events to an Event activity, writing the name only when
        /// the label is visible. Each event kind switches on the trigger, and an unmatched trigger
        /// falls back to a plain event of that kind; any other FlowEvent subtype gets an activity
        /// with no Item.
        /// </summary>
        private Activity ExportFlowEvent(Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.FlowEvent evt)
        {
            Activity xpdlActivity =  new Activity()
            {
                Id = evt.Guid.ToString(),
                Name = evt.Label.GraphicalProperties.Visible ? evt.Name : "",
                Description = new Description() { Value = "" },
                ExtendedAttributes = new ExtendedAttribute1[0],
                NodeGraphicsInfos = ExportNodeGraphicsInfos(evt)
            };

            if (evt is Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.StartEvent)
            {
                // Timer gets only a trigger value; signal and message also get an empty result
                // element.
                switch (evt.Trigger)
                {
                    case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Timer:
                        xpdlActivity.Item = new Event()
                        {
                            Item = new StartEvent()
                            {
                                Trigger = StartEventTrigger.Timer
                            }
                        };
                        break;
                    case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Signal:
                        xpdlActivity.Item = new Event()
                        {
                            Item = new StartEvent()
                            {
                                Trigger = StartEventTrigger.Signal,
                                Item = new TriggerResultSignal()
                            }
                        };
                        break;
                    case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Message:
                        xpdlActivity.Item = new Event()
                        {
                            Item = new StartEvent()
                            {
                                Trigger = StartEventTrigger.Message,
                                Item = new TriggerResultMessage()
                            }
                        };
                        break;
                    default:
                        xpdlActivity.Item = new Event()
                        {
                            Item = new StartEvent()
                            {
                                Trigger = StartEventTrigger.None
                            }
                        };
                        break;

                }
            }
            else if (evt is Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.IntermediateEvent)
            {
                Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.IntermediateEvent intermetiateEvt = (Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.IntermediateEvent)evt;

                // For message, signal and link, IsThrow picks throw or catch; a conditional
                // trigger copies the source text of the PWFEventCndRule rule into the expression.
                switch (evt.Trigger)
                {
                    case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Timer:
                        xpdlActivity.Item =
                            new Event()
                            {
                                Item = new IntermediateEvent()
                                {
                                    Trigger = IntermediateEventTrigger.Timer,
                                    Item = new TriggerTimer()
                                }
                            };
                        break;
                    case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Message:
                        xpdlActivity.Item =
                            new Event()
                            {
                                Item = new IntermediateEvent()
                                {
                                    Trigger = IntermediateEventTrigger.Message,
                                    Item = new TriggerResultMessage()
                                    {
                                        CatchThrow = intermetiateEvt.IsThrow ? TriggerResultMessageCatchThrow.Throw : TriggerResultMessageCatchThrow.Catch
                                    }
                                }
                            };
                        break;
                    case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Signal:
                        xpdlActivity.Item =
                            new Event()
                            {
                                Item = new IntermediateEvent()
                                {
                                    Trigger = IntermediateEventTrigger.Signal,
                                    Item = new TriggerResultSignal()
                                    {
                                        CatchThrow = intermetiateEvt.IsThrow ? TriggerResultSignalCatchThrow.Throw : TriggerResultSignalCatchThrow.Catch
                                    }
                                }
                            };
                        break;
                    case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Link:
                        xpdlActivity.Item =
                            new Event()
                            {
                                Item = new IntermediateEvent()
                                {
                                    Trigger = IntermediateEventTrigger.Link,
                                    Item = new TriggerResultLink()
                                    {
                                        CatchThrow = intermetiateEvt.IsThrow ? TriggerResultLinkCatchThrow.Throw : TriggerResultLinkCatchThrow.Catch
                                    }
                                }
                            };
                        break;
                    case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Conditional:
                        xpdlActivity.Item =
                            new Event()
                            {
                                Item = new IntermediateEvent()
                                {
                                    Trigger = IntermediateEventTrigger.Conditional,
                                    Item = new TriggerConditional()
                                    {
                                        Expression = new ExpressionType()
                                        {
                                            Text = new string[] { intermetiateEvt.GetPropertyValue<Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.RuleDeclaration>("PWFEventCndRule").Source }
                                        }
                                    }
                                }
                            };
                        break;
                    default:
                        xpdlActivity.Item =
                            new Event()
                            {
                                Item = new IntermediateEvent() { Trigger = IntermediateEventTrigger.None }
                            };
                        break;
                }

                // The cast holds because every branch above stores an Event wrapping an
                // IntermediateEvent. An attached event targets its parent element's Guid, and
                // PWFEventInterrupts decides whether it interrupts that parent.
                if (intermetiateEvt.IsAttached)
                {
                    IntermediateEvent evtActy = (IntermediateEvent)((Event)xpdlActivity.Item).Item;
                    evtActy.Target = intermetiateEvt.Parent.Guid.ToString();
                    evtActy.IsAttached = true;
                    evtActy.Interrupting = intermetiateEvt.GetPropertyValue<bool>("PWFEventInterrupts");
                }
            }
            else if (evt is Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.EndEvent)
            {
                // ItemElementName tells the serializer which choice element Item is written as;
                // cancel and terminate set a name without an Item, and an error result carries the
                // PWFEventErrorCode property.
                switch (evt.Trigger)
                {
                    case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Message:
                        xpdlActivity.Item =
                            new Event()
                            {
                                Item = new EndEvent()
                                {
                                    Result = EndEventResult.Message,
                                    Item = new TriggerResultMessage(),
                                    ItemElementName = ItemChoiceType2.TriggerResultMessage
                                }
                            };
                        break;
                    case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Compensation:
                        xpdlActivity.Item =
                            new Event()
                            {
                                Item = new EndEvent()
                                {
                                    Result = EndEventResult.Compensation,
                                    Item = new TriggerResultCompensation(),
                                    ItemElementName = ItemChoiceType2.TriggerResultCompensation
                                }
                            };
                        break;
                    case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Signal:
                        xpdlActivity.Item =
                            new Event()
                            {
                                Item = new EndEvent()
                                {
                                    Result = EndEventResult.Signal,
                                    Item = new TriggerResultSignal(),
                                    ItemElementName = ItemChoiceType2.TriggerResultSignal
                                }
                            };
                        break;
                    case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Cancel:
                        xpdlActivity.Item =
                            new Event()
                            {
                                Item = new EndEvent()
                                {
                                    Result = EndEventResult.Cancel,
                                    ItemElementName = ItemChoiceType2.TriggerResultCancel
                                }
                            };
                        break;
                    case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Error:
                        xpdlActivity.Item =
                            new Event()
                            {
                                Item = new EndEvent()
                                {
                                    Result = EndEventResult.Error,
                                    Item = new ResultError()
                                    {
                                        ErrorCode = evt.GetPropertyValue<string>("PWFEventErrorCode")
                                    },
                                    ItemElementName = ItemChoiceType2.ResultError
                                }
                            };
                        break;

                    case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Terminate:
                        xpdlActivity.Item =
                            new Event()
                            {
                                Item = new EndEvent()
                                {
                                    Result = EndEventResult.Terminate,
                                    ItemElementName = ItemChoiceType2.ResultTerminate
                                }
                            };
                        break;
                    default:
                        xpdlActivity.Item = new Event() { Item = new EndEvent() };
                        break;
                }

            }

            return xpdlActivity;
        }

        /// <summary>
        /// Maps a gateway to a Route. Exclusive gateways are written as data-based; a gateway type
        /// other than parallel, exclusive or inclusive gets a Route with default values.
        /// </summary>
        private Activity ExportGateway(Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Gateway gateway)
        {
            Activity xpdlActivity = new Activity()
            {
                Id = gateway.Guid.ToString(),
                Name = gateway.Label.GraphicalProperties.Visible ? gateway.Name : "",
                Description = new Description() { Value = "" },
                ExtendedAttributes = new ExtendedAttribute1[0],
                NodeGraphicsInfos = ExportNodeGraphicsInfos(gateway)
            };

            switch (gateway.GatewayType)
            {
                case Jalnora.Aldanix.Common.Properties.Gateway.Type_Enum.Parallel:
                    xpdlActivity.Item = new Route()
                    {
                        GatewayType = RouteGatewayType.Parallel,
                    };
                    break;
                case Jalnora.Aldanix.Common.Properties.Gateway.Type_Enum.Exclusive:
                    xpdlActivity.Item = new Route()
                    {
                        GatewayType = RouteGatewayType.Exclusive,
                        ExclusiveType = RouteExclusiveType.Data
                    };
                    break;
                case Jalnora.Aldanix.Common.Properties.Gateway.Type_Enum.Inclusive:
                    xpdlActivity.Item = new Route()
                    {
                        GatewayType = RouteGatewayType.Inclusive
                    };
                    break;
                default:
                    xpdlActivity.Item = new Route();
                    break;
            }


            return xpdlActivity;
        }

        /// <summary>
        /// Builds a transition between the two linked elements with an empty condition. For a
        /// conditional flow the condition becomes OTHERWISE when the condition type is None and
        /// CONDITION otherwise, with the rule source written both as text and as an expression; a
        /// missing rule writes an empty string in both places.
        /// </summary>
        private Transition ExportSequenceConnector(Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Connector connector)
        {
            Transition transition = new Transition()
            {
                Id = connector.Guid.ToString(),
                Name = connector.Text,
                From = ((DiagramElement)((DiagramLink)connector).From).Guid.ToString(),
                To = ((DiagramElement)((DiagramLink)connector).To).Guid.ToString(),
                Description = new Description() { Value = "" },
                Condition = new Condition(),
                ExtendedAttributes = new ExtendedAttribute1[0],
                ConnectorGraphicsInfos = ExportConnectorGraphicsInfos(connector)
            };

            if (connector.SequenceFlowConnectorType == Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.SequenceFlowConnectorType.ConditionalFlow)
            {
                transition.Condition = new Condition()
                    {
                        Type = connector.ConditionType == Jalnora.Aldanix.Common.Properties.Connector.ConditionType_Enum.None ? ConditionType.OTHERWISE : ConditionType.CONDITION,
                        TypeSpecified = true,
                        Text = connector.ConditionRule == null ? new string[] { "" } : new string[] { connector.ConditionRule.Source },
                        Item = new ExpressionType()
                        {
                            Text =  connector.ConditionRule == null ? new string[] { "" } : new string[] { connector.ConditionRule.Source }
                        }
                    };
            }


            return transition;
        }

        /// <summary>
        /// Wraps the single NodeGraphicsInfo that XPDL expects per node.
        /// </summary>
        private NodeGraphicsInfos ExportNodeGraphicsInfos(DiagramNode node)
        {
            return new NodeGraphicsInfos()
            {
                NodeGraphicsInfo = new NodeGraphicsInfo[1] { ExportNodeGrpahicsInfo(node) }
            };
        }

        /// <summary>
        /// Computes a node's box relative to a reference point: the direct parent for a lane,
        /// otherwise the nearest SubProcess ancestor, or, with none, the origin shifted by
        /// m_BaseOffset. For example, with offset (30, 0) a top-level node at (-30, 50) gets the
        /// reference (-30, 0) and is written at (0, 50); a node at (130, 150) inside a sub-process
        /// at (100, 100) is written at (30, 50).
        /// </summary>
        private NodeGraphicsInfo ExportNodeGrpahicsInfo(DiagramNode node)
        {
            DiagramElement parent  = null;
            if (node is Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Lane)
            {
                parent = node.Parent;
            }
            else
            {
                // The search starts at the parent, so a sub-process is placed relative to an
                // enclosing sub-process, not to itself.
                DiagramElement compartment = node.Parent;
                while (parent == null && compartment != null)
                {
                    if (compartment is Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.SubProcess)
                    {
                        parent = compartment;
                    }
                    else
                    {
                        compartment = compartment.Parent;
                    }
                }
            }

            // Subtracting the offset from the origin gives (-width, -height), so subtracting this
            // point from a location below adds the offset.
            PointF parentLocation = (parent != null) ? ((GraphicalElement)parent).GraphicalProperties.Location : PointF.Subtract(PointF.Empty, m_BaseOffset);

            GraphicalProperties graphicalProperties = node.GraphicalProperties;

            RectangleF nodeBounds = new RectangleF(new PointF(graphicalProperties.Location.X - parentLocation.X, graphicalProperties.Location.Y - parentLocation.Y), graphicalProperties.Size);

            NodeGraphicsInfo info = new NodeGraphicsInfo()
            {
                ToolId = ToolIds.ALDANIX,
                WidthSpecified = true, Width = nodeBounds.Width,
                HeightSpecified = true, Height = nodeBounds.Height,
                Coordinates = new Coordinates()
                {
                     XCoordinateSpecified = true, XCoordinate = nodeBounds.X,
                     YCoordinateSpecified = true, YCoordinate = nodeBounds.Y
                }
            };

            // Embedded sub-processes also record their expanded state, splitting the current size
            // and SavedSize between the normal and expanded fields: when expanded, the current
            // size is the expanded size and SavedSize the normal one; when collapsed, the current
            // size stays normal and SavedSize becomes the expanded size.
            Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.SubProcess subProcess = node as Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.SubProcess;
            if (subProcess != null && subProcess.SubProcessType == Jalnora.Aldanix.Common.Properties.SubProcess.Type_Enum.Embedded)
            {
                Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.ExpandableGraphicalProperties expandableProperties = graphicalProperties as Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.ExpandableGraphicalProperties;
                if (expandableProperties != null)
                {
                    var savedSize = expandableProperties.GetPropertyValue<SizeF>("SavedSize");
                    info.Expanded = expandableProperties.IsExpanded;
                    info.ExpandedSpecified = true;
                    info.ExpandedWidthSpecified = true;
                    info.ExpandedHeightSpecified = true;
                    if (expandableProperties.IsExpanded)
                    {
                        info.Width = savedSize.Width;
                        info.Height = savedSize.Height;
                        info.ExpandedWidth = expandableProperties.Size.Width;
                        info.ExpandedHeight = expandableProperties.Size.Height;
                    }
                    else
                    {
                        info.ExpandedWidth = savedSize.Width;
                        info.ExpandedHeight = savedSize.Height;
                    }
                }
            }

            return info;
        }

        /// <summary>
        /// Wraps the single ConnectorGraphicsInfo that XPDL expects per connector.
        /// </summary>
        private ConnectorGraphicsInfos ExportConnectorGraphicsInfos(Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Connector connector)
        {
            return new ConnectorGraphicsInfos() { ConnectorGraphicsInfo = new ConnectorGraphicsInfo[] { ExportConnectorGraphicsInfo(connector) } };
        }

        /// <summary>
        /// Writes a connector's path relative to the nearest SubProcess ancestor, or to the origin
        /// shifted by m_BaseOffset, as for nodes. Stored path points are used when present,
        /// otherwise a route is computed; connectors whose graphical properties are not
        /// PathGraphicalProperties produce an info with no coordinates.
        /// </summary>
        private ConnectorGraphicsInfo ExportConnectorGraphicsInfo(Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Connector connector)
        {
            DiagramElement parent = null;

            DiagramElement compartment = connector.Parent;
            while (parent == null && compartment != null)
            {
                if (compartment is Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.SubProcess)
                {
                    parent = compartment;
                }
                else
                {
                    compartment = compartment.Parent;
                }
            }

            PointF parentLocation = (parent != null) ? ((GraphicalElement)parent).GraphicalProperties.Location : PointF.Subtract(PointF.Empty, m_BaseOffset);

            ConnectorGraphicsInfo info = new ConnectorGraphicsInfo();

            PathGraphicalProperties properties = connector.GraphicalProperties as PathGraphicalProperties;
            if (properties != null)
            {
                PointF[] points = properties.Points;
                // With no stored points, a throwaway Northwoods Go document holds two nodes sized
                // like the connector ends, each with one port, and a GoLink joined to both ports
                // computes the route; only its points are kept.
                if (points == null)
                {
                    DiagramElement from = connector.From as DiagramElement;
                    DiagramElement to = connector.To as DiagramElement;

                    if (from != null && to != null)
                    {
                        Northwoods.Go.GoNode fromNode = new Northwoods.Go.GoNode();
                        fromNode.Bounds = from.GraphicalProperties.Bounds;
                        Northwoods.Go.GoPort fromPort = CreateGoPort(fromNode.Bounds, connector.FromPort);
                        fromNode.Add(fromPort);

                        Northwoods.Go.GoNode toNode = new Northwoods.Go.GoNode();
                        toNode.Bounds = to.GraphicalProperties.Bounds;
                        Northwoods.Go.GoPort toPort = CreateGoPort(toNode.Bounds, connector.ToPort);
                        toNode.Add(toPort);

                        Northwoods.Go.GoDocument document = new Northwoods.Go.GoDocument();
                        document.Add(fromNode);
                        document.Add(toNode);

                        Northwoods.Go.GoLink go = new Northwoods.Go.GoLink();

                        go.AdjustingStyle = Northwoods.Go.GoLinkAdjustingStyle.Calculate;
                        go.Orthogonal = true;
                        go.AutoRescales = false;
                        go.Style = Northwoods.Go.GoStrokeStyle.Bezier;
                        go.Orthogonal = true;
                        go.DraggableOrthogonalSegments = false;
                        go.AvoidsNodes = false;
                        go.PenWidth = 1;
                        go.Reshapable = true;
                        document.Add(go);
                        // The ports are assigned after the link is added to the document, and the
                        // route points are read only after both ports are set.
                        go.FromPort = fromPort;
                        go.ToPort = toPort;


                        points = new PointF[go.PointsCount];
                        for (int i = 0; i < go.PointsCount; i++)
                        {
                            points[i] = go.GetPoint(i);
                        }
                    }
                }

                // Collinear middle points are dropped before the points are converted to relative
                // coordinates.
                points = RemoveRedundantPoints(points);

                info.Coordinates = new Coordinates[points.Length];
                for (int i = 0; i < points.Length; i++)
                {
                    info.Coordinates[i] = new Coordinates()
                        {
                            XCoordinateSpecified = true, XCoordinate = points[i].X - parentLocation.X,
                            YCoordinateSpecified = true, YCoordinate = points[i].Y - parentLocation.Y
                        };
                    info.ToolId = ToolIds.ALDANIX;
                }
            }

            return info;
        }

        /// <summary>
        /// Drops interior points that lie on one vertical or horizontal line with both neighbours;
        /// the first and last points are kept. For example (0,0), (0,10), (0,20), (30,20) becomes
        /// (0,0), (0,20), (30,20): (0,10) shares X with both neighbours, while (0,20) turns the
        /// corner. A one-point input returns that point, and a two-point input returns both.
        /// </summary>
        static private PointF[] RemoveRedundantPoints(PointF[] points)
        {
            //Remove redundant points
            List<PointF> list = new List<PointF>();

            list.Add(points[0]);
            for (int i = 1; i < points.Length; i++)
            {
                // At i the test decides whether points[i-1] is kept. Because of that, points[1] is
                // only ever added here when i == 2, and the last point is added only after its
                // predecessor has been considered.
                if (i > 1)
                {
                    PointF previousPrevious = points[i - 2];
                    PointF previous = points[i - 1];
                    PointF current = points[i];

                    // Coordinates are compared exactly, so a point off the line by any fraction is
                    // kept.
                    bool redundant = (current.X == previous.X && current.X == previousPrevious.X)
                        || (current.Y == previous.Y && current.Y == previousPrevious.Y);

                    if (!redundant) list.Add(previous);
                }

                if (i == points.Length - 1)
                {
                    list.Add(points[i]);
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// Creates a 1x1 port at the connection point and picks its Go spot from where the point
        /// lies on the node bounds: strictly between the left and right edges means top or bottom,
        /// by which half it is in; anything else means left or right. The port is nudged half a
        /// unit inward, so bounds (0, 0, 100, 50) and center (50, 0) give MiddleTop with the port
        /// centered at (50, 0.5).
        /// </summary>
        static private Northwoods.Go.GoPort CreateGoPort(RectangleF parentBounds, IDiagramPort port)
        {
            PointF center = GetPortCenter(parentBounds, port);

            int spot;

            SizeF orig = SizeF.Empty;

            if (center.X < parentBounds.Right && center.X > parentBounds.X)
            {
                if (center.Y < (parentBounds.Y + parentBounds.Height / 2.0f))
                {
                    spot = Northwoods.Go.GoObject.MiddleTop;
                    orig = new SizeF(0, 0.5f);
                }
                else
                {
                    spot = Northwoods.Go.GoObject.MiddleBottom;
                    orig = new SizeF(0, -0.5f);
                }
            }
            else if (center.X < parentBounds.X + parentBounds.Width / 2.0f)
            {
                spot = Northwoods.Go.GoObject.MiddleLeft;
                orig = new SizeF(0.5f, 0);
            }
            else
            {
                spot = Northwoods.Go.GoObject.MiddleRight;
                orig = new SizeF(-0.5f, 0);
            }

            Northwoods.Go.GoPort goPort = new Northwoods.Go.GoPort();
            goPort.Size = new SizeF(1, 1);
            goPort.Center = PointF.Add(center, orig);
            goPort.FromSpot = spot;
            goPort.ToSpot = spot;

            return goPort;
        }

        /// <summary>
        /// Port ids 1 to 4 map to the middle of the top, bottom, left and right edges. Any other id
        /// uses the port's own center, which requires the port to be a DiagramPort. For example,
        /// bounds (10, 20, 100, 40) and id 3 give (10, 40).
        /// </summary>
        static private PointF GetPortCenter(RectangleF parentBounds, IDiagramPort port)
        {
            if (port.Id <= 4)
            {
                if (port.Id == 3)
                {
                    return new PointF(parentBounds.X, parentBounds.Y + parentBounds.Height / 2);
                }
                else if (port.Id == 4)
                {
                    return new PointF(parentBounds.Right, parentBounds.Y + parentBounds.Height / 2);
                }
                else if (port.Id == 1)
                {
                    return new PointF(parentBounds.X + parentBounds.Width / 2, parentBounds.Y);
                }
                else if (port.Id == 2)
                {
                    return new PointF(parentBounds.X + parentBounds.Width / 2, parentBounds.Bottom);
                }
            }

            return ((DiagramPort)port).GraphicalProperties.Center;
        }


        #endregion Export xpdl specific methods

        #region Serialize

        /// <summary>
        /// ThreadStatic gives each thread its own copy of the field, starting as null on every
        /// thread, so the cache needs no locking.
        /// </summary>
        [ThreadStatic]
        static private XmlSerializer s_Serializer;

        /// <summary>
        /// Writes the package into dirPath as a .xpdl file. With UseIdAsProcessName the numeric
        /// diagram id is the name; otherwise the package name is used unless it contains a
        /// character from Path.GetInvalidPathChars, in which case diagram id 42 gives Diagram_42.
        /// An existing file with that name is overwritten.
        /// </summary>
        private void SerializeToXml(string dirPath, int diagramId, PackageType package)
        {
            string fileName = package.Name;

            if (m_Options.UseIdAsProcessName)
            {
                fileName = diagramId.ToString();
            }
            else if (fileName.Any((c) => s_InvalidPathChars.Contains(c)))
            {
                fileName = "Diagram_" + diagramId;
            }

            string xpdlFilename = Path.Combine(dirPath, fileName + ".xpdl");
            using (StreamWriter stream = new StreamWriter(xpdlFilename))
            {
                SerializeToXml(stream, package);
            }
        }

        /// <summary>
        /// Serializes with tab indentation; disposing the XmlWriter flushes it, and the caller
        /// keeps ownership of the TextWriter.
        /// </summary>
        private void SerializeToXml(TextWriter writer, PackageType package)
        {
            XmlSerializer xml = GetPackageSerlializer();
            XmlWriterSettings settings = new XmlWriterSettings() { Indent = true, IndentChars = "\t" };
            using (System.Xml.XmlWriter w = System.Xml.XmlWriter.Create(writer, settings))
            {
                xml.Serialize(w, package);
            }
        }

        /// <summary>
        /// Returns this thread's cached serializer, creating it on first use; NodeGraphicsInfo and
        /// Coordinates are passed as extra known types.
        /// </summary>
        private static XmlSerializer GetPackageSerlializer()
        {
            //Asumption: two different io tasks are never executed in the same thread
            XmlSerializer serializer = s_Serializer;
            if (serializer == null)
            {
                //To initialize the XmlSerializer for the same type several times is very expensive
                serializer = new XmlSerializer(typeof(PackageType), new Type[] { typeof(NodeGraphicsInfo), typeof(Coordinates) });
                s_Serializer = serializer;
            }
            return serializer;
        }

        /// <summary>
        /// Returns the pool's stored process id, creating a new Guid and storing it on the pool the
        /// first time. Because the value is kept on the model element, the Pool's Process reference
        /// and the WorkflowProcess id agree within one export and stay the same in later exports.
        /// </summary>
        private static string GetPoolProcessId(Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Pool pool)
        {
            string dssId = pool.GetPropertyValue<string>("PoolProcessId");
            if (dssId == null)
            {
                dssId = Guid.NewGuid().ToString();
                pool.SetPropertyValue("PoolProcessId", dssId);
            }
            return dssId;
        }

        #endregion Serialize

        #endregion 
	}
}
