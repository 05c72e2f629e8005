/*
 * Checks that invoking a CellOwnerDrawEventHandler hands the same sender and
 * DGVCellDrawingEventArgs instances to the handler, compared by reference.
 */
using DGVPrinterHelper;
using Xunit;

namespace WindowsApplication4.Tests
{
    public class CellOwnerDrawEventHandlerTests
    {
        [Fact]
        public void RaisedHandlerGetsTheSenderAndTheArgs()
        {
            object sender = new object(), seenSender = null;
            var args = new DGVCellDrawingEventArgs();
            DGVCellDrawingEventArgs seenArgs = null;
            CellOwnerDrawEventHandler handler = (s, e) => { seenSender = s; seenArgs = e; };

            // Calling the delegate directly runs the lambda at once, so the captured locals are
            // set before the asserts.
            handler(sender, args);

            Assert.Same(sender, seenSender);
            Assert.Same(args, seenArgs);
        }
    }
}
