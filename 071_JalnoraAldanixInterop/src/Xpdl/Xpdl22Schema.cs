// The XML serialization classes of the XPDL 2.2 schema (namespace http://www.wfmc.org/2009/XPDL2.2) that
// XpdlExportManager writes a process with: written from its callers (the schema's generated classes are in no
// file), with only the members it uses. Element and attribute names are the XPDL schema's names, as the
// callers' member names give them.
using System;
using System.Xml.Serialization;

namespace Jalnora.Aldanix.Interop.Xpdl
{
    /// <summary>
    /// Holds the one namespace string every XmlType and XmlRoot below uses. A class given any other
    /// namespace would put its elements in a different namespace in the written XML.
    /// </summary>
    internal static class Xpdl22
    {
        public const string Namespace = "http://www.wfmc.org/2009/XPDL2.2";
    }

    [XmlType(Namespace = Xpdl22.Namespace)]
    [XmlRoot("Package", Namespace = Xpdl22.Namespace, IsNullable = false)]
    public partial class PackageType
    {
        /// <summary>
        /// XmlSerializer writes child elements in declaration order, so this order is the order of
        /// the Package's children. A property left null is not written at all.
        /// </summary>
        public PackageHeader PackageHeader { get; set; }
        public RedefinableHeader RedefinableHeader { get; set; }
        public ExternalPackages ExternalPackages { get; set; }
        public Participants Participants { get; set; }
        public Pools Pools { get; set; }
        public MessageFlows MessageFlows { get; set; }
        public Associations Associations { get; set; }
        public Artifacts Artifacts { get; set; }
        public WorkflowProcesses WorkflowProcesses { get; set; }
        /// <summary>
        /// These attributes go on the root element, which XmlRoot names Package rather than
        /// PackageType.
        /// </summary>
        [XmlAttribute] public string Id { get; set; }
        [XmlAttribute] public string Name { get; set; }
    }

    /// <summary>An XPDL element holding a text only.</summary>
    public abstract class XpdlTextElement
    {
        /// <summary>
        /// XmlText makes Value the element's text content. Each subclass below is written as an
        /// element that holds only this text, named after the parent property that refers to it.
        /// </summary>
        [XmlText] public string Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)] public partial class XPDLVersion : XpdlTextElement { }
    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)] public partial class Vendor : XpdlTextElement { }
    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)] public partial class Created : XpdlTextElement { }
    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)] public partial class ModificationDate : XpdlTextElement { }
    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)] public partial class Description : XpdlTextElement { }
    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)] public partial class Documentation : XpdlTextElement { }
    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)] public partial class Author : XpdlTextElement { }
    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)] public partial class Version : XpdlTextElement { }
    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)] public partial class Countrykey : XpdlTextElement { }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class PackageHeader
    {
        /// <summary>
        /// Each header entry is its own text element, and any entry left null is omitted.
        /// </summary>
        public XPDLVersion XPDLVersion { get; set; }
        public Vendor Vendor { get; set; }
        public Created Created { get; set; }
        public ModificationDate ModificationDate { get; set; }
        public Description Description { get; set; }
        public Documentation Documentation { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class RedefinableHeader
    {
        public Author Author { get; set; }
        public Version Version { get; set; }
        public Countrykey Countrykey { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class ProcessHeader
    {
        public Created Created { get; set; }
        public Description Description { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)] public partial class ExternalPackages { }
    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)] public partial class Participants { }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class Pools
    {
        /// <summary>
        /// XmlElement on an array writes one Pool element per item straight inside Pools, with no
        /// extra wrapper. A null array leaves Pools empty.
        /// </summary>
        [XmlElement("Pool")] public Pool[] Pool { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class Pool
    {
        public Lanes Lanes { get; set; }
        public NodeGraphicsInfos NodeGraphicsInfos { get; set; }
        [XmlAttribute] public string Id { get; set; }
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public string Process { get; set; }
        /// <summary>
        /// A bool attribute with no Specified partner is always written, even when it is false.
        /// </summary>
        [XmlAttribute] public bool BoundaryVisible { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class Lanes
    {
        [XmlElement("Lane")] public Lane[] Lane { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class Lane
    {
        /// <summary>
        /// Each nested lane is written as a NestedLane element that carries only a LaneId
        /// attribute.
        /// </summary>
        [XmlElement("NestedLane")] public LaneNestedLane[] NestedLane { get; set; }
        public NodeGraphicsInfos NodeGraphicsInfos { get; set; }
        [XmlAttribute] public string Id { get; set; }
        [XmlAttribute] public string Name { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class LaneNestedLane
    {
        [XmlAttribute] public string LaneId { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class NodeGraphicsInfos
    {
        [XmlElement("NodeGraphicsInfo")] public NodeGraphicsInfo[] NodeGraphicsInfo { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class NodeGraphicsInfo
    {
        public Coordinates Coordinates { get; set; }
        [XmlAttribute] public string ToolId { get; set; }
        [XmlAttribute] public double Width { get; set; }
        /// <summary>
        /// XmlSerializer pairs WidthSpecified with Width: while the flag is false, Width is not
        /// written whatever its value. Setting Width does not set the flag. Reading sets the flag
        /// to true when the attribute is present.
        /// </summary>
        [XmlIgnore] public bool WidthSpecified { get; set; }
        [XmlAttribute] public double Height { get; set; }
        [XmlIgnore] public bool HeightSpecified { get; set; }
        /// <summary>
        /// Expanded follows the same pattern, so Expanded true is still dropped unless
        /// ExpandedSpecified is also true.
        /// </summary>
        [XmlAttribute] public bool Expanded { get; set; }
        [XmlIgnore] public bool ExpandedSpecified { get; set; }
        /// <summary>
        /// ExpandedWidth and ExpandedHeight each need their own Specified flag set before they are
        /// written.
        /// </summary>
        [XmlAttribute] public double ExpandedWidth { get; set; }
        [XmlIgnore] public bool ExpandedWidthSpecified { get; set; }
        [XmlAttribute] public double ExpandedHeight { get; set; }
        [XmlIgnore] public bool ExpandedHeightSpecified { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class Coordinates
    {
        [XmlAttribute] public double XCoordinate { get; set; }
        /// <summary>
        /// Example: XCoordinate 120 with XCoordinateSpecified true, and YCoordinate 40 with
        /// YCoordinateSpecified false, writes only XCoordinate="120".
        /// </summary>
        [XmlIgnore] public bool XCoordinateSpecified { get; set; }
        [XmlAttribute] public double YCoordinate { get; set; }
        [XmlIgnore] public bool YCoordinateSpecified { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class ConnectorGraphicsInfos
    {
        [XmlElement("ConnectorGraphicsInfo")] public ConnectorGraphicsInfo[] ConnectorGraphicsInfo { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class ConnectorGraphicsInfo
    {
        /// <summary>
        /// A connector's geometry can hold several Coordinates elements. Each array item is written
        /// as its own Coordinates element, in array order, inside ConnectorGraphicsInfo.
        /// </summary>
        [XmlElement("Coordinates")] public Coordinates[] Coordinates { get; set; }
        [XmlAttribute] public string ToolId { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class MessageFlows
    {
        [XmlElement("MessageFlow")] public MessageFlow[] MessageFlow { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class MessageFlow
    {
        public ConnectorGraphicsInfos ConnectorGraphicsInfos { get; set; }
        [XmlAttribute] public string Id { get; set; }
        [XmlAttribute] public string Name { get; set; }
        /// <summary>
        /// Source and Target are plain strings, and nothing in these classes checks them against
        /// any written Id.
        /// </summary>
        [XmlAttribute] public string Source { get; set; }
        [XmlAttribute] public string Target { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class Associations
    {
        [XmlElement("Association")] public Association[] Association { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class Association
    {
        /// <summary>
        /// Same shape as MessageFlow: graphics plus Id, Name, Source and Target attributes, the
        /// latter two unchecked strings.
        /// </summary>
        public ConnectorGraphicsInfos ConnectorGraphicsInfos { get; set; }
        [XmlAttribute] public string Id { get; set; }
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public string Source { get; set; }
        [XmlAttribute] public string Target { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class Artifacts
    {
        [XmlElement("Artifact")] public Artifact[] Artifact { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class Artifact
    {
        public Group Group { get; set; }
        public NodeGraphicsInfos NodeGraphicsInfos { get; set; }
        [XmlAttribute] public string Id { get; set; }
        [XmlAttribute] public string Name { get; set; }
        /// <summary>
        /// An enum attribute with no Specified flag is always written. If it is never set, it is
        /// written as DataObject, the member with value 0.
        /// </summary>
        [XmlAttribute] public ArtifactArtifactType ArtifactType { get; set; }
        /// <summary>
        /// A null string attribute is left out, so only artifacts that were given a text carry
        /// TextAnnotation.
        /// </summary>
        [XmlAttribute] public string TextAnnotation { get; set; }
    }

    /// <summary>
    /// No XmlEnum renames these members, so each value is written exactly as it is spelled.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public enum ArtifactArtifactType { DataObject, Group, Annotation }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class Group
    {
        [XmlAttribute] public string Id { get; set; }
        [XmlAttribute] public string Name { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class WorkflowProcesses
    {
        /// <summary>
        /// The items are of type ProcessType but are written as WorkflowProcess elements, because
        /// the XmlElement name sets the element name.
        /// </summary>
        [XmlElement("WorkflowProcess")] public ProcessType[] WorkflowProcess { get; set; }
    }

    [XmlType(Namespace = Xpdl22.Namespace)]
    public partial class ProcessType
    {
        /// <summary>
        /// The declaration order here fixes the order of the process's child elements.
        /// </summary>
        public ProcessHeader ProcessHeader { get; set; }
        public RedefinableHeader RedefinableHeader { get; set; }
        public ActivitySets ActivitySets { get; set; }
        public Activities Activities { get; set; }
        public Transitions Transitions { get; set; }
        [XmlAttribute] public string Id { get; set; }
        [XmlAttribute] public string Name { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class ActivitySets
    {
        [XmlElement("ActivitySet")] public ActivitySet[] ActivitySet { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class ActivitySet
    {
        /// <summary>
        /// An activity set holds its own Activities and Transitions, using the same classes as a
        /// process does.
        /// </summary>
        public Activities Activities { get; set; }
        public Transitions Transitions { get; set; }
        [XmlAttribute] public string Id { get; set; }
        [XmlAttribute] public string Name { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class Activities
    {
        [XmlElement("Activity")] public Activity[] Activity { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class Activity
    {
        /// <summary>
        /// Description and Loop come before the choice element in the written output because they
        /// are declared first.
        /// </summary>
        public Description Description { get; set; }
        public Loop Loop { get; set; }
        /// <summary>
        /// Item is a choice: the runtime type of the object picks the element name, so a Route
        /// object is written as a Route element. A null Item writes none of them. An object of any
        /// other type makes Serialize throw InvalidOperationException.
        /// </summary>
        [XmlElement("BlockActivity", typeof(BlockActivity))]
        [XmlElement("Event", typeof(Event))]
        [XmlElement("Implementation", typeof(Implementation))]
        [XmlElement("Route", typeof(Route))]
        public object Item { get; set; }
        /// <summary>
        /// With no XmlArray attribute, the wrapper element takes the property name
        /// ExtendedAttributes and holds one ExtendedAttribute element per item. IsNullable false
        /// keeps a null item from being written as a nil element.
        /// </summary>
        [XmlArrayItem("ExtendedAttribute", IsNullable = false)] public ExtendedAttribute1[] ExtendedAttributes { get; set; }
        public NodeGraphicsInfos NodeGraphicsInfos { get; set; }
        [XmlAttribute] public string Id { get; set; }
        [XmlAttribute] public string Name { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class ExtendedAttribute1
    {
        [XmlAttribute] public string Name { get; set; }
        /// <summary>
        /// Name and Value are both attributes, and either one is left out when it is null.
        /// </summary>
        [XmlAttribute] public string Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class Loop
    {
        /// <summary>
        /// A choice between the two loop detail classes, chosen by the object's type.
        /// </summary>
        [XmlElement("LoopMultiInstance", typeof(LoopMultiInstance))]
        [XmlElement("LoopStandard", typeof(LoopStandard))]
        public object Item { get; set; }
        /// <summary>
        /// LoopType is always written and is not derived from Item's type, so a caller sets both.
        /// When left unset it is Standard.
        /// </summary>
        [XmlAttribute] public LoopLoopType LoopType { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public enum LoopLoopType { Standard, MultiInstance }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class LoopStandard
    {
        [XmlAttribute] public string LoopMaximum { get; set; }
        /// <summary>
        /// TestTime is always written. When left unset it is BeforeExecution, which is written as
        /// Before.
        /// </summary>
        [XmlAttribute] public LoopStandardTestTime TestTime { get; set; }
    }

    /// <summary>
    /// XmlEnum renames the written values: BeforeExecution is written as Before and AfterExecution
    /// as After. Reading maps them back.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public enum LoopStandardTestTime { [XmlEnum("Before")] BeforeExecution, [XmlEnum("After")] AfterExecution }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class LoopMultiInstance
    {
        /// <summary>
        /// Both enum attributes are always written. When left unset they are Sequential and None.
        /// </summary>
        [XmlAttribute] public LoopMultiInstanceMI_Ordering MI_Ordering { get; set; }
        [XmlAttribute] public LoopMultiInstanceMI_FlowCondition MI_FlowCondition { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public enum LoopMultiInstanceMI_Ordering { Sequential, Parallel }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public enum LoopMultiInstanceMI_FlowCondition { None, One, All, Complex }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class Implementation
    {
        /// <summary>
        /// An array choice: each item is written as SubFlow or Task according to its own type, in
        /// array order. An item of any other type makes serialization fail.
        /// </summary>
        [XmlElement("SubFlow", typeof(SubFlow))]
        [XmlElement("Task", typeof(Task))]
        public object[] Items { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class Task
    {
        /// <summary>
        /// TaskScript and TaskUser have no members, so the only thing written is which of the two
        /// empty elements is present.
        /// </summary>
        [XmlElement("TaskScript", typeof(TaskScript))]
        [XmlElement("TaskUser", typeof(TaskUser))]
        public object Item { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)] public partial class TaskScript { }
    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)] public partial class TaskUser { }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class SubFlow
    {
        /// <summary>
        /// PackageRef is left out when null, so SubFlow is then written as an empty element.
        /// </summary>
        [XmlAttribute] public string PackageRef { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class BlockActivity
    {
        [XmlAttribute] public string ActivitySetId { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class Route
    {
        /// <summary>
        /// Both enum attributes are always written. A Parallel gateway still carries ExclusiveType,
        /// which is Data when unset.
        /// </summary>
        [XmlAttribute] public RouteGatewayType GatewayType { get; set; }
        [XmlAttribute] public RouteExclusiveType ExclusiveType { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public enum RouteGatewayType { Exclusive, Inclusive, Complex, Parallel }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public enum RouteExclusiveType { Data, Event }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class Event
    {
        /// <summary>
        /// The object's type picks EndEvent, IntermediateEvent or StartEvent. Those are this
        /// namespace's classes, not the diagram classes of the same names.
        /// </summary>
        [XmlElement("EndEvent", typeof(EndEvent))]
        [XmlElement("IntermediateEvent", typeof(IntermediateEvent))]
        [XmlElement("StartEvent", typeof(StartEvent))]
        public object Item { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class StartEvent
    {
        /// <summary>
        /// At most one trigger detail element, chosen by type. It sits alongside the Trigger
        /// attribute, which is None when unset.
        /// </summary>
        [XmlElement("TriggerResultMessage", typeof(TriggerResultMessage))]
        [XmlElement("TriggerResultSignal", typeof(TriggerResultSignal))]
        public object Item { get; set; }
        [XmlAttribute] public StartEventTrigger Trigger { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public enum StartEventTrigger { None, Message, Timer, Conditional, Signal, Multiple, ParallelMultiple }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class IntermediateEvent
    {
        /// <summary>
        /// One of five detail element types, chosen by the object's type.
        /// </summary>
        [XmlElement("TriggerConditional", typeof(TriggerConditional))]
        [XmlElement("TriggerResultLink", typeof(TriggerResultLink))]
        [XmlElement("TriggerResultMessage", typeof(TriggerResultMessage))]
        [XmlElement("TriggerResultSignal", typeof(TriggerResultSignal))]
        [XmlElement("TriggerTimer", typeof(TriggerTimer))]
        public object Item { get; set; }
        [XmlAttribute] public IntermediateEventTrigger Trigger { get; set; }
        /// <summary>
        /// Target is left out when null.
        /// </summary>
        [XmlAttribute] public string Target { get; set; }
        /// <summary>
        /// IsAttached and Interrupting are both always written, false included.
        /// </summary>
        [XmlAttribute] public bool IsAttached { get; set; }
        [XmlAttribute] public bool Interrupting { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public enum IntermediateEventTrigger { None, Message, Timer, Error, Cancel, Conditional, Link, Signal, Compensation, Multiple, ParallelMultiple }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class EndEvent
    {
        /// <summary>
        /// XmlChoiceIdentifier makes the element name come from ItemElementName rather than from
        /// Item's type, so the two are set together, for example a ResultError object with
        /// ItemElementName ResultError. If the name and the object type disagree, serialization
        /// fails.
        /// </summary>
        [XmlElement("ResultError", typeof(ResultError))]
        [XmlElement("TriggerResultCompensation", typeof(TriggerResultCompensation))]
        [XmlElement("TriggerResultMessage", typeof(TriggerResultMessage))]
        [XmlElement("TriggerResultSignal", typeof(TriggerResultSignal))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item { get; set; }
        /// <summary>
        /// XmlIgnore keeps this out of the XML. It only tells the serializer which element name
        /// Item takes, and reading sets it from the element found.
        /// </summary>
        [XmlIgnore] public ItemChoiceType2 ItemElementName { get; set; }
        [XmlAttribute] public EndEventResult Result { get; set; }
    }

    /// <summary>
    /// IncludeInSchema false keeps this enum out of any schema exported from these classes. Its
    /// member names are matched against the element names given for Item.
    /// </summary>
    [XmlType(Namespace = Xpdl22.Namespace, IncludeInSchema = false)]
    public enum ItemChoiceType2 { ResultError, ResultTerminate, TriggerResultCancel, TriggerResultCompensation, TriggerResultMessage, TriggerResultSignal }

    /// <summary>
    /// Result is always written, and it is None when unset, whatever Item holds.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public enum EndEventResult { None, Message, Error, Cancel, Compensation, Signal, Terminate, Multiple }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)] public partial class TriggerTimer { }
    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)] public partial class TriggerResultCompensation { }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class TriggerResultMessage
    {
        [XmlAttribute] public TriggerResultMessageCatchThrow CatchThrow { get; set; }
    }

    /// <summary>
    /// XmlEnum writes Catch as CATCH and Throw as THROW. The attribute is always written, so it is
    /// CATCH when left unset.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public enum TriggerResultMessageCatchThrow { [XmlEnum("CATCH")] Catch, [XmlEnum("THROW")] Throw }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class TriggerResultSignal
    {
        [XmlAttribute] public TriggerResultSignalCatchThrow CatchThrow { get; set; }
    }

    /// <summary>
    /// Uses the same uppercase mapping as the message enum, but it is a separate type, so a value
    /// of one cannot be assigned to the other without a cast.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public enum TriggerResultSignalCatchThrow { [XmlEnum("CATCH")] Catch, [XmlEnum("THROW")] Throw }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class TriggerResultLink
    {
        [XmlAttribute] public TriggerResultLinkCatchThrow CatchThrow { get; set; }
    }

    /// <summary>
    /// Link triggers use the same CATCH and THROW values, again in a type of their own.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public enum TriggerResultLinkCatchThrow { [XmlEnum("CATCH")] Catch, [XmlEnum("THROW")] Throw }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class TriggerConditional
    {
        /// <summary>
        /// The condition is written as an Expression element whose text comes from ExpressionType.
        /// </summary>
        public ExpressionType Expression { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class ResultError
    {
        [XmlAttribute] public string ErrorCode { get; set; }
    }

    [XmlType(Namespace = Xpdl22.Namespace)]
    public partial class ExpressionType
    {
        /// <summary>
        /// XmlText on a string array writes the items one after another as the element's text, with
        /// no separator. Joining all items gives the whole text back.
        /// </summary>
        [XmlText] public string[] Text { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class Transitions
    {
        [XmlElement("Transition")] public Transition[] Transition { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class Transition
    {
        /// <summary>
        /// The declaration order here fixes the order of the transition's children: condition,
        /// description, extended attributes, then graphics.
        /// </summary>
        public Condition Condition { get; set; }
        public Description Description { get; set; }
        [XmlArrayItem("ExtendedAttribute", IsNullable = false)] public ExtendedAttribute1[] ExtendedAttributes { get; set; }
        public ConnectorGraphicsInfos ConnectorGraphicsInfos { get; set; }
        [XmlAttribute] public string Id { get; set; }
        /// <summary>
        /// From and To are plain strings and are not checked against any Activity Id.
        /// </summary>
        [XmlAttribute] public string From { get; set; }
        [XmlAttribute] public string To { get; set; }
        [XmlAttribute] public string Name { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public partial class Condition
    {
        /// <summary>
        /// A condition can carry an Expression element, loose text, or both.
        /// </summary>
        [XmlElement("Expression")] public ExpressionType Item { get; set; }
        [XmlText] public string[] Text { get; set; }
        [XmlAttribute] public ConditionType Type { get; set; }
        /// <summary>
        /// Type is written only while TypeSpecified is true. Type OTHERWISE with TypeSpecified
        /// false gives a Condition with no Type attribute.
        /// </summary>
        [XmlIgnore] public bool TypeSpecified { get; set; }
    }

    /// <summary>
    /// No XmlEnum renames these members, so the uppercase names are written exactly as spelled.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = Xpdl22.Namespace)]
    public enum ConditionType { CONDITION, OTHERWISE, EXCEPTION, DEFAULTEXCEPTION }
}
