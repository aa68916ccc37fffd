/*
 * Callback signature for send completion; AsyncCompletedEventArgs carries the Error and Cancelled
 * state.
 */
using System.ComponentModel;

namespace Mono.Mailing
{
    public delegate void SendCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
}
