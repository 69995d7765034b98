/*
 * Stores one IMapperFactory statically and lets callers reach each mapper through a static
 * property that forwards to it when read. There is no caching, so Factory must be assigned before
 * any mapper is requested, and replacing it changes the result of every later mapper lookup.
 */
using Jalnora.Udm.Architecture.Layers.Mappers;


namespace Jalnora.Udm.Architecture.BL.Mappers
{
   public class BLMappers
    {
        /// <summary>
        /// Single shared slot for the whole process; null until set.
        /// </summary>
        private static IMapperFactory m_ConcreteFactory;
        /// <summary>
        /// Accepts null or a new factory at any time without a check or lock.
        /// </summary>
        public static IMapperFactory Factory
        {
            get { return m_ConcreteFactory; }
            set { m_ConcreteFactory = value; }
        }

		public static IUdmEntityMapper UdmEntityMapper
		{
			// Reads Factory anew on each access; with Factory unset this and the eleven properties
			// below it throw NullReferenceException.
			get { return BLMappers.Factory.UdmEntityMapper; }
		}
		
		public static IEntityVersionMapper EntityVersionMapper
		{
			get { return BLMappers.Factory.EntityVersionMapper; }
		}
		
		public static IEntityPropertyMapper EntityPropertyMapper
		{
			get { return BLMappers.Factory.EntityPropertyMapper; }
		}
		
		public static IEntityVersionCompositionMapper EntityVersionCompositionMapper
		{
			get { return BLMappers.Factory.EntityVersionCompositionMapper; }
		}
		
		public static IUdmModelMapper UdmModelMapper
		{
			get { return BLMappers.Factory.UdmModelMapper; }
		}
		
		public static IModelCrossReferenceMapper ModelCrossReferenceMapper
		{
			get { return BLMappers.Factory.ModelCrossReferenceMapper; }
		}

		public static IModelEntityOutputMapper ModelEntityOutputMapper
		{
			get { return BLMappers.Factory.ModelEntityOutputMapper; }
		}
		
		public static IModelEntityToTableMapper ModelEntityToTableMapper
		{
			get { return BLMappers.Factory.ModelEntityToTableMapper; }
		}
		
		public static IModelEntityVersionMapper ModelEntityVersionMapper
		{
			get { return BLMappers.Factory.ModelEntityVersionMapper; }
		}
		
		public static IModelEntityHistoryMapper ModelEntityHistoryMapper
		{
			get { return BLMappers.Factory.ModelEntityHistoryMapper; }
		}
		
		public static IEntityTypeMapper EntityTypeMapper
		{
			get { return BLMappers.Factory.EntityTypeMapper; }
		}
		
		public static IStateMapper StateMapper
		{
			// Whether repeated reads yield the same mapper instance depends on the assigned
			// factory, not on this class.
			get { return BLMappers.Factory.StateMapper; }
		}
		
    }
}
