/*
 * Blocking producer/consumer wrapper around globals.q_detections: Enqueue adds a detection and
 * wakes one waiting consumer, and Dequeue blocks until an item is present. Every access goes
 * through syncObject, which Monitor.Wait and Pulse also require to be held.
 */
using CyleRel.Properties;

namespace CyleRel.classes
{
    public class DataQueue
    {
        public static object syncObject = new object();

        public static void Enqueue(db_ralmetec.rilevazioni data)
        {
            lock (syncObject)
            {
                globals.q_detections.Enqueue(data);
                Monitor.Pulse(syncObject); // Notify consumer that data is available
            }
        }

        public static db_ralmetec.rilevazioni Dequeue()
        {
            lock (syncObject)
            {
                // A loop rather than an if, because the count is rechecked after each wake-up;
                // another consumer may have emptied the queue first.
                while (globals.q_detections.Count == 0)
                {
                    Monitor.Wait(syncObject); // Wait if queue is empty
                }
                db_ralmetec.rilevazioni result;
                if (globals.q_detections.TryDequeue(out result))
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
                return globals.q_detections.Count;
            }
        }
    }
}
