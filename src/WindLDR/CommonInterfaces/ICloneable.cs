namespace WindLDR.CommonInterfaces
{
    /// <summary>
    ///  ICloneable defines a mechanism for populating a member variable from an existing instance of an object. 
    ///  This performs a pseudo copy constructor. The single function provided takes one parameter. 
    ///  That parameter is the source object used to populate all the variables within the target object.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface ICloneable<T> : System.ICloneable where T : class
    {
        /// <summary>
        /// Typed copy, so callers need no cast from object.
        /// </summary>
        T Clone();
    }
}
