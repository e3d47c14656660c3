/*
 * Empty marker interface: implementing it only tags a type and requires no members.
 */
namespace TesteMSMQ.Interface
{
    public interface IEntidade
    {
    }
}
