/*
 * Defines adding and removing subscribers and broadcasting a Type and data.
 */
using System;

namespace SelroVik {
  public interface ISubscription {
    void Subscribe(ISubscriber subscriber);
    void Unsubscribe(ISubscriber subscriber);
    void NotifySubscribers(Type type, object data);
  }
}
