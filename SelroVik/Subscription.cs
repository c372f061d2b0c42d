/*
 * Keeps a list of subscribers and passes each NotifySubscribers call to them through Signal, with
 * itself as sender.
 */
using System;
using System.Collections.Generic;

namespace SelroVik {
  public class Subscription : ISubscription {
    private List<ISubscriber> _subscribers;

    public Subscription() {
      _subscribers = new List<ISubscriber>();
    }

    public void Subscribe(ISubscriber subscriber) {
      // Duplicates are kept, so a subscriber added twice is signalled twice.
      _subscribers.Add(subscriber);
    }

    public void Unsubscribe(ISubscriber subscriber) {
      // Removes only the first matching entry; an absent subscriber is ignored.
      _subscribers.Remove(subscriber);
    }

    public void NotifySubscribers(Type type, object data) {
      if (_subscribers != null && _subscribers.Count > 0) {
        // A copy is signalled, so a subscriber may Subscribe or Unsubscribe from inside Signal.
        foreach(ISubscriber subscriber in _subscribers.ToArray()) {
          // Null entries, which Subscribe accepts, are skipped.
          if (subscriber != null) subscriber.Signal(this, type, data);
        }
      }
    }
  }
}
