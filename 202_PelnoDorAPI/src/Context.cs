/*
 * Exposes the current workflow process definition, process instance and workitem for a GeneXus
 * context. Each getter first looks for an object cached with SetContextProperty. If none is
 * cached, it reads an id string kept with SetProperty and builds the object from it. Otherwise it
 * returns an object built from the context alone. Load writes both forms, so later getters in the
 * same context reuse the cached objects, and other reads can rebuild the objects from the id
 * strings.
 */
namespace PelnoDor.API
{
    public class Context : GXBase
    {
        public Context(GeneXus.Application.IGxContext context) : base(context) {}
		
		public ProcessDefinition ProcessDefinition
		{
			get
			{
				ProcessDefinition processDefinition = null;
				// After Load(3, 10, 20) this cast returns the cached definition built with id 3.
				// If only the id string "3" is present, short.Parse turns it into a new
				// ProcessDefinition.
				processDefinition = (ProcessDefinition) GXContext.GetContextProperty("WorkflowProcessDefinition");
				if (processDefinition == null)
				{
					string processDefinitionId = GXContext.GetProperty("WorkflowProcessDefinitionId");
					if (processDefinitionId != null)
					{
						processDefinition = new ProcessDefinition(GXContext, short.Parse(processDefinitionId));					
					}
				}
				// Reached when neither a cached object nor an id string exists. The fallback is
				// not stored, so each such read builds a new object.
				if (processDefinition == null)
				{
					processDefinition = new ProcessDefinition(GXContext);					
				}
				return processDefinition;
			}
		}
		
		public ProcessInstance ProcessInstance
		{
			get
			{
				ProcessInstance processInstance = null;
				processInstance = (ProcessInstance) GXContext.GetContextProperty("WorkflowProcessInstance");
				if (processInstance == null)
				{
					string processInstanceId = GXContext.GetProperty("WorkflowProcessInstanceId");
					if (processInstanceId != null)
					{
						processInstance = new ProcessInstance(GXContext, long.Parse(processInstanceId));					
					}
				}
				if (processInstance == null)
				{
					processInstance = new ProcessInstance(GXContext);					
				}
				return processInstance;
			}
		}
		
		public Workitem Workitem
		{
			get
			{
				Workitem workitem = null;
				workitem = (Workitem) GXContext.GetContextProperty("WorkflowWorkitem");
				if (workitem == null)
				{
					string workitemId = GXContext.GetProperty("WorkflowWorkitemId");
					if (workitemId != null)
					{
						workitem = new Workitem(GXContext, long.Parse(workitemId));					
					}
				}
				if (workitem == null)
				{
					workitem = new Workitem(GXContext);					
				}
				return workitem;					
			}
		}
		
		public void Load(int processDefinitionId, long processInstanceId, long workitemId)
		{
			// 1. Guardo explicitamente los datos en las propiedades para que sean guardados y 
			// recuperados en varios queries.
			// 2. Guardo explicitamente los datos como contexto para que no tengan que
			// ser recuperados de la base de datos en esta instancia del gxcontext.
			ProcessDefinition processDefinition = new ProcessDefinition(GXContext, processDefinitionId);
			ProcessInstance processInstance = new ProcessInstance(GXContext, processInstanceId);
			Workitem workitem = new Workitem(GXContext, workitemId);
			GXContext.SetContextProperty("WorkflowProcessDefinition", processDefinition);
			GXContext.SetContextProperty("WorkflowProcessInstance", processInstance);
			GXContext.SetContextProperty("WorkflowWorkitem", workitem);
			GXContext.SetProperty("WorkflowProcessDefinitionId", processDefinitionId.ToString());
			GXContext.SetProperty("WorkflowProcessInstanceId", processInstanceId.ToString());
			GXContext.SetProperty("WorkflowWorkitemId", workitemId.ToString());
		}
		
		public Error CheckRights()
		{
            // Rights are checked against the workitem resolved by the Workitem property, so the
            // result depends on what Load stored last in this context.
            short sc = GXInterop.ContextCheckRights(Workitem);
            return new Error(GXContext, sc);
		}
		
		public void Reset()
		{
			// Stores objects built with id 0, and the id strings "0", under all three keys. Later
			// getters therefore return those objects rather than the context-only fallbacks.
			Load(0, 0, 0);
		}
    }
}
