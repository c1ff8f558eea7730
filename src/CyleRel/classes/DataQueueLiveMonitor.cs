/*
 * Same blocking producer/consumer pattern as DataQueue, here over globals.q_live_monitor and
 * carrying iscrizioni records. Enqueue pulses one waiter, Dequeue blocks while the queue is empty,
 * and all access holds this class's own syncObject.
 */
using CyleRel.Properties;

namespace CyleRel.classes
{
    public class DataQueueLiveMonitor
    {
        public static object syncObject = new object();

        public static void Enqueue(db_ralmetec.iscrizioni data)
        {
            lock (syncObject)
            {
                globals.q_live_monitor.Enqueue(data);
                Monitor.Pulse(syncObject); // Notify consumer that data is available
            }
        }

        public static db_ralmetec.iscrizioni Dequeue()
        {
            lock (syncObject)
            {
                // Rechecked in a loop after every wake-up, since a pulse does not guarantee the
                // item is still there when this thread runs.
                while (globals.q_live_monitor.Count == 0)
                {
                    Monitor.Wait(syncObject); // Wait if queue is empty
                }
                db_ralmetec.iscrizioni result;
                if (globals.q_live_monitor.TryDequeue(out result))
                {
                    return result;
                }
                else
                {
                    return null;
                }
            }
        }

        public static int Count()
        {
            lock (syncObject)
            {
                return globals.q_live_monitor.Count;
            }
        }
    }

}
