/*
 * Checks how the card reader works when it is set up through the static Configuration. The first
 * test opens a loopback listener, points a network reader at it and accepts the reader's
 * connection. It then writes one newline-ended card number and expects an event carrying that
 * number from the OnGotCard callback. The second test expects construction to throw when the
 * reader type is None.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Fentevo.Lunch.Client.Win.AppLogic;
using FentevoHardware;
using FentevoHardware.Definitions;
using Xunit;

namespace FentevoLunch.Tests
{
    public class CardReaderTests
    {
        [Fact]
        public void A_card_on_the_network_readers_line_becomes_a_card_event()
        {
            // Port 0 makes the OS pick a free port, which is read back from LocalEndpoint after
            // Start.
            var controller = new TcpListener(IPAddress.Loopback, 0);
            controller.Start();
            Configuration.cardReaderType = ControllerType.RT_NETCTRL;
            Configuration.cardReaderHost = "127.0.0.1";
            Configuration.cardReaderTCPPort = (ushort)((IPEndPoint)controller.LocalEndpoint).Port;
            // The blocking queue hands events from the reader's callback to the test thread, and
            // TryTake waits up to 5000 ms for one.
            var swipes = new BlockingCollection<FentevoEvent>();

            var reader = new CardReader();
            reader.OnGotCard = events => events.ForEach(swipes.Add);
            reader.StartReadingCard();
            // AcceptTcpClient blocks until the reader connects, so StartReadingCard must already
            // have run.
            using (var line = controller.AcceptTcpClient())
            {
                byte[] card = Encoding.ASCII.GetBytes("1001\n");
                line.GetStream().Write(card, 0, card.Length);

                Assert.True(swipes.TryTake(out FentevoEvent swipe, 5000));
                Assert.Equal("1001", swipe.UserToken);
            }
            controller.Stop();
        }

        [Fact]
        public void No_reader_is_made_without_a_reader_type()
        {
            Configuration.cardReaderType = ControllerType.None;

            Assert.ThrowsAny<Exception>(() => new CardReader());
        }
    }
}
