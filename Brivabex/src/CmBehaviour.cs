using System;
using UnityEngine;

/// <summary>
/// Base of the client's behaviours (directors, windows, pawns): Dispose destroys the GameObject
/// once, and logging is prefixed with the object's name and type.
/// </summary>
public class CmBehaviour : MonoBehaviour, IDisposable
{
    bool m_disposed;
    bool m_componentOnly;

    /// <summary>
    /// Runs OnDispose once, then destroys the GameObject (only this component when OnDispose
    /// called DisposeComponentOnly). Also runs when the object is destroyed from outside.
    /// </summary>
    public void Dispose()
    {
        if (m_disposed)
            return;
        m_disposed = true;
        try
        {
            OnDispose();
        }
        finally
        {
            if (m_componentOnly)
                Destroy(this);
            else if (gameObject)
                Destroy(gameObject);
        }
    }

    /// <summary>
    /// Disposes and removes this component only, leaving its GameObject alive.
    /// </summary>
    protected void DisposeComponentOnly()
    {
        m_componentOnly = true;
        Dispose();
    }

    protected virtual void OnDispose()
    {
    }

    void OnDestroy()
    {
        Dispose();
    }

    public void Log(string format, params object[] args)
    {
        Debug.Log(Prefix(format, args));
    }

    public void LogWarning(string format, params object[] args)
    {
        Debug.LogWarning(Prefix(format, args));
    }

    public void LogError(string format, params object[] args)
    {
        Debug.LogError(Prefix(format, args));
    }

    /// <summary>
    /// May be called from a worker thread: it reads only the name kept on this object.
    /// </summary>
    public void LogException(Exception exception)
    {
        Debug.LogError(Prefix("{0}: {1}", new object[] { exception.GetType().Name, exception.Message }));
        Debug.LogException(exception);
    }

    string Prefix(string format, object[] args)
    {
        string message = args == null || args.Length == 0 ? format : string.Format(format, args);
        return string.Format("[{0} ({1})] {2}", name, GetType().Name, message);
    }
}
