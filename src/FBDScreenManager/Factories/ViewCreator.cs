using FBCommonInterfaces;
using FBDScreenManager.Wire;

namespace FBDScreenManager.Factories
{
    /// <summary>
    /// Creates the drawing view that belongs to an FBD entity.
    /// </summary>
    public class ViewCreator
    {
        private static ViewCreator instance;

        /// <summary>
        /// The single instance of the factory.
        /// </summary>
        public static ViewCreator Instance => instance ?? (instance = new ViewCreator());

        /// <summary>
        /// Returns a wire view for a wire, a block view for a function block, and null for any
        /// other entity.
        /// </summary>
        /// <param name="entity">entity to draw</param>
        public IFBEntityView GetViewInstance(IFBEntity entity)
        {
            if (entity is IWire)
                return new WireView(entity);
            if (entity is IFunctionBlock)
                return new FunctionalBlockView(entity as IFunctionBlock);
            return null;
        }
    }
}
