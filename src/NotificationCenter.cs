/*
 * Delivers named notifications. AddObserver files a component under a name. PostNotification
 * builds one Notification holding the sender, the name and an optional Hashtable, and sends it as
 * a message of that name to the GameObject of each filed component. Registering must come before
 * posting, and posts under a name nobody registered are dropped. A component registered twice
 * under one name gets each post twice.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Sends a named notification to the GameObject of every live observer of that name.
/// </summary>
public class NotificationCenter
{
    public static NotificationCenter DefaultCenter = new NotificationCenter();
    Dictionary<string, List<Component>> observers = new Dictionary<string, List<Component>>();

    public void AddObserver(Component observer, string name)
    {
        if (!observers.ContainsKey(name))
        {
            observers.Add(name, new List<Component>());
        }
        observers[name].Add(observer);
    }
    public void PostNotification(Component sender, string name)
    {
        PostNotification(sender, name, null);
    }
    public void PostNotification(Component sender, string name, Hashtable data)
    {
        if (!observers.ContainsKey(name))
        {
            return;
        }
        // Destroyed observers compare equal to null and are dropped.
        observers[name].RemoveAll(observer => observer == null);
        Notification note = new Notification(sender, name, data);
        // The loop runs over a copy, so a receiver can register new observers under this name
        // during a post without changing the list being walked; those observers only get later
        // posts.
        foreach (Component observer in observers[name].ToArray())
        {
            // The message reaches every component of that GameObject that has the method, not only
            // the registered one. A GameObject with no such method is skipped without an error.
            observer.gameObject.SendMessage(name, note, SendMessageOptions.DontRequireReceiver);
        }
    }

    public class Notification
    {
        public Component sender;
        public string name;
        public Hashtable data;
        public Notification(Component sender, string name, Hashtable data)
        {
            this.sender = sender;
            this.name = name;
            this.data = data;
        }
    }
}
