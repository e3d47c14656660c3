/*
 * Plain data holder with settable Id, Nome and Email, tagged as an IEntidade.
 */
using TesteMSMQ.Interface;

namespace TesteMSMQ.Entidade
{
    public class Pessoa : IEntidade
    {
        public int Id { get; set; }

        public string Nome { get; set; }

        public string Email { get; set; }
    }
}
