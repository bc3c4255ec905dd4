/*
 * Exposes a static, lock-guarded bridge that lets native code receive coordinate-client messages
 * through C-style function pointers. Messages wait in the instance's queue as type-tagged objects.
 * RequestMessage turns the caller's function pointers into delegates, drains the queue, and
 * invokes the matching callback with plain values and unmanaged character buffers, which it frees
 * right after each call. SetCallbacks and SetMessageWaitingFlag both begin with Clear, which
 * empties the queue and resets the stored handlers, the flag pointer and the app handle, so the
 * flag must be registered after any SetCallbacks call or RequestMessage returns 1. SetCallbacks,
 * SetMessageWaitingFlag and RequestMessage return 0 on success and 1 when there is nothing to act
 * on.
 */
namespace Ixritra_GeoComInterop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;
    using System.Collections;

    using Ixritra.GeoComCoordinateClient;
    using Ixritra.GeoComCoordinateClient.MessageObject;
    using System.Net.Sockets;
    //Message Handlers
    unsafe delegate void PositionMessageHandler(void* hApp, double x, double y, double z, sbyte* coords);
    /// <summary>
    /// Receives the view rectangle bounds plus a buffer built from the area's coordinate system
    /// description.
    /// </summary>
    unsafe delegate void AreaViewMessageHandler(void* hApp, double minX, double minY, double maxX, double maxY, sbyte* coords);
    /// <summary>
    /// coords carries the description text and cksum the buffer Get16HashCode builds from that same
    /// text; both are freed as soon as the callback returns, so native code must copy them to keep
    /// them.
    /// </summary>
    unsafe delegate void CoordinateSystemMessageHandler(void* hApp, sbyte* coords, sbyte* cksum);
    /// <summary>
    /// The bool is marshaled as a single byte (U1) rather than the default four-byte Win32 BOOL.
    /// </summary>
    unsafe delegate void ActivationMessageHandler(void* hApp, [MarshalAs(UnmanagedType.U1)] bool activate);

    public unsafe partial class GeoComClientInteropProxy : IDisposable
    {
        /// <summary>
        /// Pairs a type tag with its payload; RequestMessage recognizes only GEOPOSITION,
        /// GEOVIEWAREA, COORDINATESYSTEM and ACTIVATION, and any other tag is dequeued and dropped
        /// without a callback.
        /// </summary>
        private class MessageObj
        {
            public String msgType;
            public Object msgObject;
            public MessageObj(string msgtype, Object msgobj)
            {
                msgType = msgtype;
                msgObject = msgobj;
            }
        }

        /// <summary>
        /// Native application handle stored by SetCallbacks; RequestMessage passes its own hApp
        /// argument to the callbacks instead of this field.
        /// </summary>
        private void* myApp;

        private PositionMessageHandler positionMessageHandler;
        private AreaViewMessageHandler areaViewMessageHandler;
        private CoordinateSystemMessageHandler coordinateSystemMessageHandler;
        private ActivationMessageHandler activationMessageHandler;
        private Queue<MessageObj> receivedMessageQueue;
        /// <summary>
        /// Points to a caller-owned int that RequestMessage overwrites with the remaining queue
        /// count; it is null until SetMessageWaitingFlag runs and again after every Clear.
        /// </summary>
        private int* messageWaiting;

        /// <summary>
        /// Single proxy shared by the static entry points; while it is null they return 1, except
        /// Clear, which returns 0.
        /// </summary>
        private static GeoComClientInteropProxy instance = null;
        private static GeoComCoordinateSystem gccs = null;
        private static Boolean connected = false;
        private static Int32 startTime = 5;
        private static System.Int32 queueSize = 1000;
        /// <summary>
        /// SetCallbacks, SetMessageWaitingFlag and RequestMessage hold this lock for their whole
        /// body, so draining the queue and swapping handlers do not interleave among them.
        /// </summary>
        private static System.Object lockObj = new System.Object();//lock

        public static System.Int32 SetCallbacks(
            void* hApp,
            void* positionCallback,
            void* areaViewCallback,
            void* coordinateSystemCallback,
            void* activationCallback
        )
        {
            lock (lockObj)
            {
                if (instance == null)
                {
                    return 1;
                }
                // Clear also nulls the flag pointer and drops queued messages, so
                // SetMessageWaitingFlag has to be called after this.
                Clear();
                instance.myApp = hApp;
                // A null pointer unregisters the callback; a non-null one is wrapped into a
                // delegate of the matching signature.
                if (positionCallback == null)
                {
                    instance.positionMessageHandler = null;
                }
                else
                {
                    System.IntPtr ptr = new System.IntPtr(positionCallback);
                    PositionMessageHandler poshandler = (PositionMessageHandler)Marshal.GetDelegateForFunctionPointer(ptr, typeof(PositionMessageHandler));
                    instance.positionMessageHandler = poshandler;
                }
                if (areaViewCallback == null)
                {
                    instance.areaViewMessageHandler = null;
                }
                else
                {
                    System.IntPtr ptr = new System.IntPtr(areaViewCallback);
                    AreaViewMessageHandler avhandler = (AreaViewMessageHandler)Marshal.GetDelegateForFunctionPointer(ptr, typeof(AreaViewMessageHandler));
                    instance.areaViewMessageHandler = avhandler;
                }
                if (coordinateSystemCallback == null)
                {
                    instance.coordinateSystemMessageHandler = null;
                }
                else
                {
                    System.IntPtr ptr = new System.IntPtr(coordinateSystemCallback);
                    CoordinateSystemMessageHandler cshandler = (CoordinateSystemMessageHandler)Marshal.GetDelegateForFunctionPointer(ptr, typeof(CoordinateSystemMessageHandler));
                    instance.coordinateSystemMessageHandler = cshandler;
                }
                if (activationCallback == null)
                {
                    instance.activationMessageHandler = null;
                    return 0;
                }
                else
                {
                    System.IntPtr ptr = new System.IntPtr(activationCallback);
                    ActivationMessageHandler achandler = (ActivationMessageHandler)Marshal.GetDelegateForFunctionPointer(ptr, typeof(ActivationMessageHandler));
                    instance.activationMessageHandler = achandler;
                }
                return 0;
            }
        }

        public static System.Int32 SetMessageWaitingFlag(
            System.Int32* messageWaiting
        )
        {
            lock (lockObj)
            {
                if (instance == null)
                {
                    return 1;
                }
                // Clearing here also discards any handlers set by an earlier SetCallbacks and any
                // queued messages.
                Clear();
                instance.messageWaiting = messageWaiting;
                return 0;
            }
        }


        public static System.Int32 RequestMessage(
            void* hApp,
            void* positionCallback,
            void* areaViewCallback,
            void* coordinateSystemCallback,
            void* activationCallback
        )
        {
            lock (lockObj)
            {
                if (instance == null)
                {
                    return 1;
                }
                // Without a registered flag there is nowhere to report the count, so nothing is
                // delivered and the queue is left as it is.
                if (instance.messageWaiting == null)
                {
                    return 1;
                }
                // The callbacks passed to this call are the ones invoked; handlers stored by
                // SetCallbacks are not consulted here.
                PositionMessageHandler poshandler = null;
                if (positionCallback != null)
                {
                    System.IntPtr ptr = new System.IntPtr(positionCallback);
                    poshandler = (PositionMessageHandler)Marshal.GetDelegateForFunctionPointer(ptr, typeof(PositionMessageHandler));
                }
                AreaViewMessageHandler avhandler = null;
                if (areaViewCallback != null)
                {
                    System.IntPtr ptr = new System.IntPtr(areaViewCallback);
                    avhandler = (AreaViewMessageHandler)Marshal.GetDelegateForFunctionPointer(ptr, typeof(AreaViewMessageHandler));
                }
                CoordinateSystemMessageHandler cshandler = null;
                if (coordinateSystemCallback != null)
                {
                    System.IntPtr ptr = new System.IntPtr(coordinateSystemCallback);
                    cshandler = (CoordinateSystemMessageHandler)Marshal.GetDelegateForFunctionPointer(ptr, typeof(CoordinateSystemMessageHandler));
                }
                ActivationMessageHandler achandler = null;
                if (activationCallback != null)
                {
                    System.IntPtr ptr = new System.IntPtr(activationCallback);
                    achandler = (ActivationMessageHandler)Marshal.GetDelegateForFunctionPointer(ptr, typeof(ActivationMessageHandler));
                }

                if (instance.receivedMessageQueue.Count > 0)
                {
                    MessageObj msg;
                    do
                    {
                        msg = instance.receivedMessageQueue.Dequeue();
                        // A run of consecutive GEOPOSITION messages collapses to its last one: a
                        // queue of position A, position B, view area C, position D delivers B,
                        // then C, then D.
                        if (msg.msgType.Equals("GEOPOSITION"))
                        {
                            //only get the latest position
                            if (instance.receivedMessageQueue.Count != 0)
                            {
                                while (instance.receivedMessageQueue.Peek().msgType.Equals("GEOPOSITION"))
                                {
                                    msg = instance.receivedMessageQueue.Dequeue();
                                    // Ends the run at the end of the queue, because Peek on an
                                    // empty Queue throws InvalidOperationException.
                                    if (instance.receivedMessageQueue.Count == 0)
                                    {
                                        break;
                                    }
                                }
                            }
                            // With a null callback the collapsed messages are still consumed, so
                            // they are discarded rather than kept for a later call.
                            if (poshandler != null)
                            {
                                // as yields null if the payload is not a GeoPosition, and the next
                                // line would then fail; producers must pair this tag with that
                                // type.
                                GeoPosition pos = msg.msgObject as GeoPosition;
                                System.SByte* p_coords = Get16HashCode(pos.PositionCoordinateSystem, "MD5");
                                poshandler(hApp, pos.X, pos.Y, pos.Z, p_coords);
                                // The buffer is released right after the callback, so native code
                                // cannot hold on to the pointer.
                                Marshal.FreeHGlobal((IntPtr)p_coords);
                            }
                        }
                        else if (msg.msgType.Equals("GEOVIEWAREA"))
                        {
                            //only get the latest view area
                            if (instance.receivedMessageQueue.Count != 0)
                            {
                                // Same collapsing as for positions: only the newest of consecutive
                                // view areas reaches the callback.
                                while (instance.receivedMessageQueue.Peek().msgType.Equals("GEOVIEWAREA"))
                                {
                                    msg = instance.receivedMessageQueue.Dequeue();
                                    if (instance.receivedMessageQueue.Count == 0)
                                    {
                                        break;
                                    }
                                }
                            }
                            if (avhandler != null)
                            {
                                GeoViewArea view = msg.msgObject as GeoViewArea;
                                System.SByte* p_coords = Get16HashCode(view.ViewAreaCoordinateSystem, "MD5");
                                avhandler(hApp, view.MinX, view.MinY, view.MaxX, view.MaxY, p_coords);
                                Marshal.FreeHGlobal((IntPtr)p_coords);
                            }
                        }
                        else if (msg.msgType.Equals("COORDINATESYSTEM"))
                        {
                            if (cshandler != null)
                            {
                                CoordinateSystem cs = msg.msgObject as CoordinateSystem;
                                // Both buffers come from the same description text; the checksum
                                // is passed as the last callback argument, after the text.
                                System.SByte* p_cksum = Get16HashCode(cs.Description, "MD5");
                                System.SByte* p_csdesc = GetChars(cs.Description);
                                cshandler(hApp, p_csdesc, p_cksum);
                                Marshal.FreeHGlobal((IntPtr)p_csdesc);
                                Marshal.FreeHGlobal((IntPtr)p_cksum);
                            }
                        }
                        else if (msg.msgType.Equals("ACTIVATION"))
                        {
                            if (achandler != null)
                            {
                                // Unboxes directly, so a payload that is not a boxed Boolean
                                // throws InvalidCastException.
                                Boolean bValue = (Boolean)msg.msgObject;
                                achandler(hApp, bValue);
                            }
                        }
                    } while (instance.receivedMessageQueue.Count > 0);
                }
                //set message waiting flag
                *(instance.messageWaiting) = instance.receivedMessageQueue.Count;
                // The loop above runs until the queue is empty, so the count just written to the
                // flag is 0.
                return 0;
            }
        }


        /// <summary>
        /// Takes no lock itself; the entry points call it while holding lockObj. It keeps the
        /// instance but empties its queue and resets handlers, flag and app handle; with no
        /// instance it does nothing and returns 0.
        /// </summary>
        public static int Clear()
        {
            if (instance == null)
            {
                return 0;
            }
            instance.receivedMessageQueue.Clear();

            instance.positionMessageHandler = null;
            instance.areaViewMessageHandler = null;
            instance.coordinateSystemMessageHandler = null;
            instance.activationMessageHandler = null;
            instance.messageWaiting = null;
            instance.myApp = null;
            return 0;
        }


        private void hs()
        {
            Terminate();
        }

        /// <summary>
        /// Calls Initialize only when there is neither a coordinate system object nor a connection,
        /// and reports false for that call, so a caller has to check again later to see readiness.
        /// </summary>
        private static Boolean IsReady()
        {
            if (gccs == null && !connected)
            {
                Initialize();
                return false;
            }
            return true;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Terminate runs only on the explicit Dispose path; with disposing false nothing
                // is done.
                Terminate();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed because cleanup has already run through Dispose(true).
            GC.SuppressFinalize(this);
        }
    }
}
