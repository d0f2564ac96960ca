using System.Collections.Generic;
using System.Linq;
using System.Threading;

/// <summary>
/// A blocking FIFO queue: Dequeue waits for an item, Enqueue wakes one waiter.
/// </summary>
public class WaitingQueue<T> 
{
    private LinkedList<T> m_queue;
    private int m_releaseCount;

    public int Count
    {
        get { return m_queue.Count; }        
    }

    public WaitingQueue()
    {
        m_queue = new LinkedList<T>();
    }

    ~WaitingQueue()
    {
        m_queue.Clear();
    }

    public T Dequeue()
    {      
        Monitor.Enter(m_queue);

        try
        {
            // Wait until an item is queued or ReleaseQueue is called; a release makes Dequeue
            // return default(T) instead of waiting again.
            int releaseCount = m_releaseCount;
            while (m_queue.Count == 0 && releaseCount == m_releaseCount)
            {
                Monitor.Wait(m_queue);
            }

            // Reached after ReleaseQueue empties the queue.
            if (m_queue.Count == 0)
            {
                return default(T);
            }

            T dequeueValue = m_queue.First();
            m_queue.RemoveFirst();

            return dequeueValue;

        }
        finally
        {
            Monitor.Exit(m_queue);
        }
    }

    public int Enqueue(T  obj)
    {
        Monitor.Enter(m_queue);
        try
        {
            m_queue.AddLast(obj);
            // Pulse wakes at most one waiter. Other blocked consumers stay asleep until later
            // enqueues.
            Monitor.Pulse(m_queue);
            return m_queue.Count;
        }
        finally
        {
            Monitor.Exit(m_queue);
        }
    }

    public void ReleaseQueue()
    {
        Monitor.Enter(m_queue);
        try
        {
            m_queue.Clear();
            m_releaseCount++;
            // PulseAll releases every blocked Dequeue, each of which returns default(T).
            Monitor.PulseAll(m_queue);
        }
        finally
        {
            Monitor.Exit(m_queue);
        }
    }
}
