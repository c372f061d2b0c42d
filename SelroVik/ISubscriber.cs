/*
 * Declares the callback that receives a sender, a Type and data.
 */
using System;

namespace SelroVik {
  public interface ISubscriber {
    void Signal(object sender, Type type, object data);
  }
}
