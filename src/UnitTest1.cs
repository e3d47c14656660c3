/*
 * MSTest tests that send a Pessoa to the local private MSMQ queue "teste". TestMethod1 only sends,
 * asking for an arrival acknowledgment on the "rastreador" queue, and passes whenever no exception
 * is thrown. TestMethod2 sends and then reads the same message back by its id through an XML
 * formatter, checking that the label and each field survive the round trip.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Messaging;
using TesteMSMQ;
using TesteMSMQ.Interface;
using TesteMSMQ.Entidade;

namespace TesteMSMQ
{
    [TestClass]
    public class UnitTest1
    {
        public UnitTest1()
        {
        }

        private TestContext testContextInstance;

        public TestContext TestContext
        {
            get
            {
                return testContextInstance;
            }
            set
            {
                testContextInstance = value;
            }
        }

        [TestMethod]
        public void TestMethod1()
        {
            MessageQueue publicaSoapUSMS = new MessageQueue(@".\private$\teste");

            Pessoa entidade = new Pessoa() { Id = 1, Nome = "Fulano Exemplo", Email = "fulano@contato.example" };

            Message mensagem = new Message();
            mensagem.Label = "INSERIR";
            mensagem.Body = entidade;
            // MSMQ posts the positive arrival acknowledgment to this queue, not to the sender.
            mensagem.AdministrationQueue = new MessageQueue(@".\private$\rastreador");
            mensagem.AcknowledgeType = AcknowledgeTypes.PositiveArrival;
            publicaSoapUSMS.Send(mensagem);
            mensagem.AdministrationQueue.Dispose();
            mensagem.Dispose();
            publicaSoapUSMS.Dispose();

            // Nothing is read back, so the test fails only if a step above throws.
            Assert.IsTrue(true);
        }

        [TestMethod]
        public void TestMethod2()
        {
            MessageQueue fila = new MessageQueue(@".\private$\teste");
            // The formatter lists Pessoa so that the received Body can be deserialized into that
            // type for the cast below.
            fila.Formatter = new XmlMessageFormatter(new[] { typeof(Pessoa) });

            Message mensagem = new Message();
            mensagem.Label = "INSERIR";
            mensagem.Body = new Pessoa() { Id = 1, Nome = "Fulano Exemplo", Email = "fulano@contato.example" };
            fila.Send(mensagem);

            // Receiving by id removes only this message, so other messages in the queue cannot
            // change the result; the call throws if it does not arrive within 10 seconds.
            Message recebida = fila.ReceiveById(mensagem.Id, System.TimeSpan.FromSeconds(10));
            Pessoa pessoa = (Pessoa)recebida.Body;

            Assert.AreEqual("INSERIR", recebida.Label);
            Assert.AreEqual(1, pessoa.Id);
            Assert.AreEqual("Fulano Exemplo", pessoa.Nome);
            Assert.AreEqual("fulano@contato.example", pessoa.Email);
            recebida.Dispose();
            mensagem.Dispose();
            fila.Dispose();
        }
    }
}
