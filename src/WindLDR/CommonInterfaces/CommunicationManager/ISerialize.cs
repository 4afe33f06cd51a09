/*
 * Declares a pair of methods: one turns an object into a string, the other restores its state from
 * a string.
 */
namespace WindLDR.CommonInterfaces.CommunicationManager
{
    public interface ISerialize
    {
        void DeSerialize(string xml);

        string Serialize();
    }
}
