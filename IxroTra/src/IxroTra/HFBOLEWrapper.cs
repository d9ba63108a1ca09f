/*
 * Wraps a COM automation driver, created from a ProgID, in late-bound calls so that each driver
 * method and property can be reached from C# and reports failure through an integer code.
 * Initialize creates the driver object and its ILogViewerConnect view, and the other calls need it
 * to have succeeded. After that, each public method packs its arguments into an object array and
 * marks the by-reference slots with a ParameterModifier. It then sends the call through
 * Type.InvokeMember by way of a few private helpers that catch the call's exceptions. Out values
 * come back in that same argument array and are copied into the caller's ref parameters, mostly
 * only after S_OK. On failure the helpers store the code in Last_COM_HResult and the exception
 * text in LastErrorString for the caller to read. The nested LogViewerSink holds a filter bit mask
 * and empty message handlers for subclasses to override.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Reflection;
using VelriRo;
using System.Collections;


namespace IxroTra
{
    public class HFBOLEWrapper
    {
        /// <summary>
        /// Static, unlike the object below: every InvokeMember call in this class is made on this
        /// type, and the constructor, Initialize and Deinitialize all overwrite it for every
        /// instance at once.
        /// </summary>
        private static Type comObjectType;
        /// <summary>
        /// The driver object that the late-bound calls target; it is null until Initialize gets
        /// past Activator.CreateInstance, and null again after Deinitialize.
        /// </summary>
        private object theSOLNENIAObject = null;

        /// <summary>
        /// The same driver object seen through its early-bound ILogViewerConnect interface; only
        /// ConnectLogViewer and DisconnectLogViewer use it, and it stays null if Initialize fails
        /// at or before the cast.
        /// </summary>
        private ILogViewerConnect iLogViewerConnect;

        /// <summary>
        /// Holds ex.ToString() of the last caught exception, or Initialize's own message;
        /// successful calls do not clear it, so it describes the most recent failure rather than
        /// the most recent call.
        /// </summary>
        private string lastErrorString;
        /// <summary>
        /// Code of the last failure. Only InvokeMember_1RetObject_oleCallArgs sets it back to S_OK
        /// on success, so after a successful property read or write it can still hold an older
        /// error.
        /// </summary>
        private int last_COM_HResult;


        #region### Helpers ###
        /// <summary>
        /// Maps the CLR element type a caller gives ReadData to the VARIANT type code sent to the
        /// driver, e.g. typeof(Int16) gives VT_I2 and typeof(float) gives VT_R4. Only the eight
        /// listed types are accepted; Int64, double, string or any other type throws
        /// ArgumentException. ReadData calls this outside any try block, so that exception reaches
        /// ReadData's caller instead of becoming a return code.
        /// </summary>
        private VarEnum GetVT_Type(Type dataType)
        {
            VarEnum type;

            if (dataType == typeof(SByte))
            {
                type = VarEnum.VT_I1;
            }
            else if (dataType == typeof(Byte))
            {
                type = VarEnum.VT_UI1;
            }
            else if (dataType == typeof(Int16))
            {
                type = VarEnum.VT_I2;
            }
            else if (dataType == typeof(UInt16))
            {
                type = VarEnum.VT_UI2;
            }
            else if (dataType == typeof(Int32))
            {
                type = VarEnum.VT_I4;
            }
            else if (dataType == typeof(UInt32))
            {
                type = VarEnum.VT_UI4;
            }
            else if (dataType == typeof(float))
            {
                type = VarEnum.VT_R4;
            }
            else if (dataType == typeof(bool))
            {
                type = VarEnum.VT_BOOL;
            }
            else
            {
                // The second argument of this ArgumentException constructor is paramName, so the
                // type's full name ends up in ParamName rather than in the message text.
                throw new ArgumentException("Unknown dataType: ", dataType.FullName);
            }

            return type;
        }
        #endregion


        #region ### Properties ###
        /// <summary>
        /// Read these two after a method returns something other than S_OK; neither is reset
        /// between calls, except the S_OK reset noted on last_COM_HResult.
        /// </summary>
        public string LastErrorString { get { return lastErrorString; } }
        public int Last_COM_HResult { get { return last_COM_HResult; } }
        #endregion


        #region ### Public methods ###
        /// <summary>
        /// Because comObjectType is static, constructing another wrapper sets it back to null for
        /// every existing instance, and their calls fail until Initialize runs again.
        /// </summary>
        public HFBOLEWrapper()
        {
            comObjectType = null;
            lastErrorString = "No error";
        }


        /// <summary>
        /// Must succeed before any other call, since every call goes through comObjectType and
        /// theSOLNENIAObject. The returned code is S_OK or an HRESULT, and -1 if the ProgID is not
        /// registered.
        /// </summary>
        public int Initialize()
        {
            try
            {
                // Get the object type and create an instance:
                try
                {
                    // GetTypeFromProgID returns null instead of throwing when the ProgID is not
                    // registered, which is why the null test below follows.
                    comObjectType = Type.GetTypeFromProgID("GalvaVan.VelriRo");
                }
                catch (NotImplementedException)
                {
                    // Without COM (Mono) the ProgID names the class and the assembly that holds it.
                    comObjectType = Type.GetType("GalvaVan.VelriRo, GalvaVan.VelriRo");
                }
                // The Mono fallback can also land here, since Type.GetType returns null when it
                // cannot find the named type.
                if (comObjectType == null)
                {
                    lastErrorString = "Type.GetTypeFromProgID(\"GalvaVan.VelriRo\") returns <null>. Maybe the driver ist not installed correctly. ";
                    last_COM_HResult = -1;
                    return (last_COM_HResult);
                }

                // Any exception from creating the instance, such as a COMException from the class
                // factory, goes to the catch below and its HResult is returned.
                theSOLNENIAObject = Activator.CreateInstance(comObjectType);

                // A direct cast: if the driver object does not implement ILogViewerConnect, this
                // throws InvalidCastException. The catch leaves theSOLNENIAObject set but reports
                // failure.
                iLogViewerConnect = (ILogViewerConnect)theSOLNENIAObject;

            }

            catch (Exception ex)
            {
                // Stores the HResult of the exception as thrown; unlike the invoke helpers, this
                // catch does not look at InnerException.
                last_COM_HResult = ex.HResult;
                lastErrorString = ex.ToString();

                return (last_COM_HResult);
            }

            return (int)COM_HResult.S_OK;
        }


        /// <summary>
        /// Only the references are set to null; no method of the driver object is called. The
        /// assignments cannot throw, so the catch is not reached and the result is S_OK.
        /// </summary>
        public int Deinitialize()
        {
            try
            {
                if (theSOLNENIAObject != null)
                {
                    theSOLNENIAObject = null;
                }

                if (comObjectType != null)
                {
                    comObjectType = null;
                }
            }

            catch (Exception ex)
            {
                last_COM_HResult = ex.HResult;
                lastErrorString = ex.ToString();

                return (last_COM_HResult);
            }

            return (int)COM_HResult.S_OK;
        }
        #endregion


        /// <summary>
        /// Builds the argument array for InvokeMember. The binder also writes by-reference results
        /// back into this same array, so callers keep it and read its slots after the call. An
        /// empty list becomes null, meaning no arguments; a null list becomes a one-element array
        /// holding null, so the member still receives one argument. Example: (handle, name, null)
        /// gives three slots whose last one starts as null and may hold the driver's output
        /// afterwards.
        /// </summary>
        private object[] CreateOLECallArgs(params object[] argList)
        {
            if (argList != null)
            {
                if (argList.Count() == 0)
                    return null;

                object[] oleCallArgs = new object[argList.Count()];
                for (int idx = 0; idx < argList.Count(); idx++)
                {
                    oleCallArgs[idx] = argList[idx];
                }
                return oleCallArgs;
            }
            else
            {
                object[] oleCallArgs = new object[1];
                oleCallArgs[0] = null;
                return oleCallArgs;
            }
        }


        /// <summary>
        /// Builds the ParameterModifier array InvokeMember takes for a COM call: one flag per
        /// argument, where true marks that slot as by reference so the driver's value is written
        /// back into the argument array. Keep the flag count equal to the argument count of the
        /// same call. Example: (false, false, true) for AddChannel marks only the third slot, from
        /// which the error list is read. An empty list gives null, meaning no modifiers.
        /// </summary>
        private ParameterModifier[] CreateOLECallParameterModifiers(params bool[] argList)
        {
            if (argList.Count() == 0)
                return null;

            // One modifier holds the flags for the whole call, index by index.
            ParameterModifier[] oleCallPms = new ParameterModifier[1];

            ParameterModifier oleCallPm = new ParameterModifier(argList.Count());
            for (int idx = 0; idx < argList.Count(); idx++)
            {
                oleCallPm[idx] = argList[idx];
            }

            oleCallPms[0] = oleCallPm;
            return oleCallPms;
        }


        /// <summary>
        /// Reads a driver property by name with GetProperty binding and no arguments; on success
        /// propertyValue is replaced with whatever the driver returned.
        /// </summary>
        public int GetProperty(string propertyName, ref object propertyValue)
        {
            try
            {
                // comObjectType is static but theSOLNENIAObject belongs to each instance. A second
                // wrapper that calls Initialize or Deinitialize changes the type every other
                // instance uses, and after Deinitialize any call throws NullReferenceException,
                // which the catch turns into an HRESULT.
                propertyValue = HFBOLEWrapper.comObjectType.InvokeMember(propertyName,
                                         BindingFlags.Public |
                                         BindingFlags.Instance |
                                         BindingFlags.GetProperty,
                                         null, theSOLNENIAObject, null, null, null, null);

                return (int)COM_HResult.S_OK;
            }

            catch (Exception ex)
            {
                // InvokeMember wraps an exception raised inside the driver member in
                // TargetInvocationException, so the inner exception carries the driver's own code.
                // The value returned below is the outer exception's HResult, while
                // Last_COM_HResult gets the inner one, so the two can differ for a driver error.
                if (ex.InnerException != null)
                {
                    last_COM_HResult = ex.InnerException.HResult;
                }
                else
                {
                    last_COM_HResult = ex.HResult;
                }
                lastErrorString = ex.ToString();

                // Yet not quite successful with return values from OLE/COM driver calls, because they use an other Exception-type.
                // Therefore the 'Inner excpetion' is used
                return (ex.HResult);
            }
        }


        /// <summary>
        /// Writes a driver property with PutDispProperty binding, the IDispatch put form for value
        /// properties; the value travels as one by-value argument and the put's return value is not
        /// used. Failures are reported as in GetProperty: the outer code is returned and the inner
        /// one is stored.
        /// </summary>
        public int SetProperty(string propertyName, object propertyValue)
        {
            try
            {
                BindingFlags bindingFlags = BindingFlags.PutDispProperty | BindingFlags.Instance | BindingFlags.Public;

                object[] oleCallArgs = CreateOLECallArgs(propertyValue);
                ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false);

                object retObj = HFBOLEWrapper.comObjectType.InvokeMember(propertyName, bindingFlags, null, theSOLNENIAObject, oleCallArgs, oleCallPms, null, null);

                return (int)COM_HResult.S_OK;
            }

            catch (Exception ex)
            {
                if (ex.InnerException != null)
                {
                    last_COM_HResult = ex.InnerException.HResult;
                }
                else
                {
                    last_COM_HResult = ex.HResult;
                }
                lastErrorString = ex.ToString();

                // Yet not quite successful with return values from OLE/COM driver calls, because they use an other Exception-type.
                // Therefore the 'Inner excpetion' is used
                return (ex.HResult);
            }
        }

        /// <summary>
        /// Property read used by the boolean and string getters further down. Unlike GetProperty it
        /// returns the same code it stores, the inner exception's when there is one, and on failure
        /// retObj keeps the value it had before the call.
        /// </summary>
        private int InvokeMember_ToGetProperty(string MemberName, ref object retObj)
        {
            BindingFlags bindingFlags = BindingFlags.GetProperty | BindingFlags.Instance | BindingFlags.Public;

            try
            {
                retObj = HFBOLEWrapper.comObjectType.InvokeMember(MemberName, bindingFlags, null, theSOLNENIAObject, null, null, null, null);

                return (int)COM_HResult.S_OK;
            }

            catch (Exception ex)
            {

                if (ex.InnerException != null)
                {
                    last_COM_HResult = ex.InnerException.HResult;
                }
                else
                {
                    last_COM_HResult = ex.HResult;
                }


                lastErrorString = ex.ToString();

                // Yet not quite successful with return values from OLE/COM driver calls, because they use an other Exception-type.
                // Therefore the 'Inner excpetion' is used
                return (last_COM_HResult);
            }
        }

        /// <summary>
        /// Property write with SetProperty binding and the value as the only argument; on failure
        /// it returns and stores the inner exception's code first, as InvokeMember_ToGetProperty
        /// does.
        /// </summary>
        private int InvokeMember_ToSetProperty(string MemberName, object setObj)
        {
            BindingFlags bindingFlags = BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.Public;

            try
            {
                object retObj = HFBOLEWrapper.comObjectType.InvokeMember(MemberName, bindingFlags, null, theSOLNENIAObject, new object[] { setObj }, null, null, null);

                return (int)COM_HResult.S_OK;
            }

            catch (Exception ex)
            {

                if (ex.InnerException != null)
                {
                    last_COM_HResult = ex.InnerException.HResult;
                }
                else
                {
                    last_COM_HResult = ex.HResult;
                }


                lastErrorString = ex.ToString();

                // Yet not quite successful with return values from OLE/COM driver calls, because they use an other Exception-type.
                // Therefore the 'Inner excpetion' is used
                return (last_COM_HResult);
            }
        }

        /// <summary>
        /// Most driver method calls end up here, directly or through the helpers below. The
        /// arguments and modifiers go to InvokeMember unchanged, so by-reference slots in
        /// oleCallArgs hold the driver's values once this returns. It is also the only path that
        /// sets Last_COM_HResult back to S_OK on success.
        /// </summary>
        private int InvokeMember_1RetObject_oleCallArgs(string MemberName, ref object retObj, object[] oleCallArgs, ParameterModifier[] oleCallPms)
        {
            BindingFlags bindingFlags = BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public;

            try
            {
                // retObj gets the method's return value. For most calls below this is the last
                // pointer in the signature quoted above the public method, e.g. AddChannel's
                // channel handle or ReadData's values.
                retObj = HFBOLEWrapper.comObjectType.InvokeMember(MemberName, bindingFlags, null, theSOLNENIAObject, oleCallArgs, oleCallPms, null, null);

                return last_COM_HResult = (int)COM_HResult.S_OK;
            }

            catch (Exception ex)
            {


                // When there is an inner exception it carries the driver's own HRESULT; otherwise
                // the code of the thrown exception is used.
                if (ex.InnerException != null)
                {
                    last_COM_HResult = ex.InnerException.HResult;
                }
                else
                {
                    last_COM_HResult = ex.HResult;
                }


                lastErrorString = ex.ToString();

                // Yet not quite successful with return values from OLE/COM driver calls, because they use an other Exception-type.
                // Therefore the 'Inner excpetion' is used
                return (last_COM_HResult);
            }
        }

        /// <summary>
        /// Like the helper above, but casts the return value to object[] for driver methods that
        /// return a VARIANT array. A null return gives a null array. A return that is not an array
        /// makes the cast throw InvalidCastException, which the catch reports. GetPropertyData2 and
        /// SetPropertyData2 use it to get their error lists.
        /// </summary>
        private int InvokeMember_1RetObjectArray_oleCallArgs(string MemberName, ref object[] retObj, object[] oleCallArgs, ParameterModifier[] oleCallPms)
        {
            BindingFlags bindingFlags = BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public;

            try
            {
                retObj = (object[])HFBOLEWrapper.comObjectType.InvokeMember(MemberName, bindingFlags, null, theSOLNENIAObject, oleCallArgs, oleCallPms, null, null);

                return (int)COM_HResult.S_OK;
            }

            catch (Exception ex)
            {


                if (ex.InnerException != null)
                {
                    last_COM_HResult = ex.InnerException.HResult;
                }
                else
                {
                    last_COM_HResult = ex.HResult;
                }


                lastErrorString = ex.ToString();

                // Yet not quite successful with return values from OLE/COM driver calls, because they use an other Exception-type.
                // Therefore the 'Inner excpetion' is used
                return (last_COM_HResult);
            }
        }

        private int InvokeMember_1RetObjectByIndex_oleCallArgs(string MemberName, ref object[] retObjFromCallArgs, int retObjCallArgsIndex, object[] oleCallArgs, ParameterModifier[] oleCallPms)
        {
            object retObj = null;
            int callResult;
            try
            {
                //# Invoke the driver method/function
                callResult = InvokeMember_1RetObject_oleCallArgs(MemberName, ref retObj, oleCallArgs, oleCallPms);
                if (callResult == (int)COM_HResult.S_OK)
                {
                    // # Populate the retObjFromCallArg(s) with the results (data) to or from the driver
                    retObjFromCallArgs = (object[])oleCallArgs[retObjCallArgsIndex];
                }
            }

            catch (Exception ex)
            {


                if (ex.InnerException != null)
                {
                    last_COM_HResult = ex.InnerException.HResult;
                }
                else
                {
                    last_COM_HResult = ex.HResult;
                }

                lastErrorString = ex.ToString();

                // Yet not quite successful with return values from OLE/COM driver calls, because they use an other Exception-type.
                // Therefore the 'Inner excpetion' is used
                return (last_COM_HResult);
            }

            return callResult;

        }

        /// <summary>
        /// Calls the method, hands its return value back through retObj and, after S_OK, copies one
        /// by-reference slot out as an array. Example: AddChannel sends [vProperties,
        /// vPropertyData, null] with index 2, so the return value becomes the channel handle and
        /// slot 2, filled by the driver, becomes the error array. A slot holding something other
        /// than object[] or null fails the cast, and this method's catch reports it.
        /// </summary>
        private int InvokeMember_1RetObject_1RetObjectByIndex_oleCallArgs(string MemberName, ref object retObj, ref object[] retObjFromCallArgs, int retObjCallArgsIndex, object[] oleCallArgs, ParameterModifier[] oleCallPms)
        {
            int callResult;

            try
            {
                //# Invoke the driver method/function
                callResult = InvokeMember_1RetObject_oleCallArgs(MemberName, ref retObj, oleCallArgs, oleCallPms);
                if (callResult == (int)COM_HResult.S_OK)
                {
                    // # Populate the retObjFromCallArg(s) with the results (data) to or from the driver
                    retObjFromCallArgs = (object[])oleCallArgs[retObjCallArgsIndex];
                }
            }

            catch (Exception ex)
            {


                if (ex.InnerException != null)
                {
                    last_COM_HResult = ex.InnerException.HResult;
                }
                else
                {
                    last_COM_HResult = ex.HResult;
                }


                lastErrorString = ex.ToString();

                // Yet not quite successful with return values from OLE/COM driver calls, because they use an other Exception-type.
                // Therefore the 'Inner excpetion' is used
                return (last_COM_HResult);
            }

            return callResult;

        }

        /// <summary>
        /// Two-slot form for calls that fill two arrays. Example: GetChannels sends [null, null]
        /// with indexes 0 and 1, so slot 0 becomes the handles, slot 1 the names and the return
        /// value the count. Both slots are copied only after S_OK; if the second cast fails, the
        /// first array has already been assigned.
        /// </summary>
        private int InvokeMember_1RetObject_2RetObjectByIndex_oleCallArgs(string MemberName, ref object retObj, ref object[] retObj1FromCallArgs, int retObj1CallArgsIndex, ref object[] retObj2FromCallArgs, int retObj2CallArgsIndex, object[] oleCallArgs, ParameterModifier[] oleCallPms)
        {
            int callResult;

            try
            {
                //# Invoke the driver method/function
                callResult = InvokeMember_1RetObject_oleCallArgs(MemberName, ref retObj, oleCallArgs, oleCallPms);
                if (callResult == (int)COM_HResult.S_OK)
                {
                    // # Populate the retObjFromCallArg(s) with the results (data) to or from the driver
                    retObj1FromCallArgs = (object[])oleCallArgs[retObj1CallArgsIndex];
                    retObj2FromCallArgs = (object[])oleCallArgs[retObj2CallArgsIndex];
                }
            }

            catch (Exception ex)
            {


                if (ex.InnerException != null)
                {
                    last_COM_HResult = ex.InnerException.HResult;
                }
                else
                {
                    last_COM_HResult = ex.HResult;
                }


                lastErrorString = ex.ToString();

                // Yet not quite successful with return values from OLE/COM driver calls, because they use an other Exception-type.
                // Therefore the 'Inner excpetion' is used
                return (last_COM_HResult);
            }

            return callResult;

        }



        //#####
        private int InvokeMember_NoRetObject(string MemberName, object[] oleCallArgs, ParameterModifier[] oleCallPms)
        {
            // For driver methods whose return value the caller does not need; it is read into the
            // local retObj and dropped.
            object retObj = null;
            try
            {
                return InvokeMember_1RetObject_oleCallArgs(MemberName, ref retObj, oleCallArgs, oleCallPms);
            }

            catch (Exception ex)
            {


                if (ex.InnerException != null)
                {
                    last_COM_HResult = ex.InnerException.HResult;
                }
                else
                {
                    last_COM_HResult = ex.HResult;
                }


                lastErrorString = ex.ToString();

                // Yet not quite successful with return values from OLE/COM driver calls, because they use an other Exception-type.
                // Therefore the 'Inner excpetion' is used
                return (last_COM_HResult);
            }
        }


        //#####
        private int InvokeMember_NoArgs(string MemberName)
        {
            // Null arguments and null modifiers make InvokeMember call the member with no
            // arguments.
            object retObj = null;

            try
            {
                return InvokeMember_1RetObject_oleCallArgs(MemberName, ref retObj, null, null);
            }

            catch (Exception ex)
            {


                if (ex.InnerException != null)
                {
                    last_COM_HResult = ex.InnerException.HResult;
                }
                else
                {
                    last_COM_HResult = ex.HResult;
                }


                lastErrorString = ex.ToString();

                // Yet not quite successful with return values from OLE/COM driver calls, because they use an other Exception-type.
                // Therefore the 'Inner excpetion' is used
                return (last_COM_HResult);
            }
        }


        //#####
        private int InvokeMember_1Arg(string MemberName, object arg)
        {
            // The single argument is passed by value under one false modifier; the driver's return
            // value is dropped.
            object retObj = null;


            object[] oleCallArgs = CreateOLECallArgs(arg);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false);

            try
            {
                return InvokeMember_1RetObject_oleCallArgs(MemberName, ref retObj, oleCallArgs, oleCallPms);
            }

            catch (Exception ex)
            {


                if (ex.InnerException != null)
                {
                    last_COM_HResult = ex.InnerException.HResult;
                }
                else
                {
                    last_COM_HResult = ex.HResult;
                }


                lastErrorString = ex.ToString();

                // Yet not quite successful with return values from OLE/COM driver calls, because they use an other Exception-type.
                // Therefore the 'Inner excpetion' is used
                return (last_COM_HResult);
            }
        }

        /// <summary>
        /// The two- and four-argument forms work the same way, with every argument by value in the
        /// order given.
        /// </summary>
        private int InvokeMember_2Args(string MemberName, object arg1, object arg2)
        {
            object retObj = null;

            object[] oleCallArgs = CreateOLECallArgs(arg1, arg2);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, false);

            try
            {
                return InvokeMember_1RetObject_oleCallArgs(MemberName, ref retObj, oleCallArgs, oleCallPms);
            }

            catch (Exception ex)
            {


                if (ex.InnerException != null)
                {
                    last_COM_HResult = ex.InnerException.HResult;
                }
                else
                {
                    last_COM_HResult = ex.HResult;
                }


                lastErrorString = ex.ToString();

                // Yet not quite successful with return values from OLE/COM driver calls, because they use an other Exception-type.
                // Therefore the 'Inner excpetion' is used
                return (last_COM_HResult);
            }
        }


        private int InvokeMember_4Args(string MemberName, object arg1, object arg2, object arg3, object arg4)
        {
            object retObj = null;

            object[] oleCallArgs = CreateOLECallArgs(arg1, arg2, arg3, arg4);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, false, false, false);

            try
            {
                return InvokeMember_1RetObject_oleCallArgs(MemberName, ref retObj, oleCallArgs, oleCallPms);
            }

            catch (Exception ex)
            {


                if (ex.InnerException != null)
                {
                    last_COM_HResult = ex.InnerException.HResult;
                }
                else
                {
                    last_COM_HResult = ex.HResult;
                }


                lastErrorString = ex.ToString();

                // Yet not quite successful with return values from OLE/COM driver calls, because they use an other Exception-type.
                // Therefore the 'Inner excpetion' is used
                return (last_COM_HResult);
            }
        }



        #region ### Public methods to encapsulate (C++) OLE methods ###
        //#####
        public int FileNew()
        {
            return InvokeMember_NoArgs("FileNew");
        }


        public int FileSave()
        {
            return InvokeMember_NoArgs("FileSave");
        }


        public int FileSaveAs(string fileName)
        {
            return InvokeMember_1Arg("FileSaveAs", fileName);
        }


        public int FileOpen(string fileName)
        {
            return InvokeMember_1Arg("FileOpen", fileName);
        }

        public int Quit()
        {
            return InvokeMember_NoArgs("Quit");
        }


        //#####
        public int Poll(long lObjectHandle)
        {
            return InvokeMember_1Arg("Poll", lObjectHandle);
        }


        public int Switch(long lObjectHandle)
        {
            return InvokeMember_1Arg("Switch", lObjectHandle);
        }


        public int ReadWriteOptionValues(string objectName, long lOperation)
        {
            return InvokeMember_2Args("ReadWriteOptionValues", objectName, lOperation);
        }

        public int SymbolInformationFromTIAProject(long channelHandle, long lOperation)
        {
            return InvokeMember_2Args("SymbolInformationFromTIAProject", channelHandle, lOperation);
        }



        //#####
        public int Start()
        {
            return InvokeMember_NoArgs("Start");
        }

        public int Stop()
        {
            return InvokeMember_NoArgs("Stop");
        }


        //#####
        //@@@ HRESULT __stdcall AddChannel( VARIANT vProperties, VARIANT vPropertyData, VARIANT *pvErrors, long *plChannelHandel );
        public int AddChannel(object[] vProperties, object[] vPropertyData, ref object[] pvErrors, ref object plChannelHandel)
        {

            // The third slot starts as null and is marked by reference. The driver fills it with
            // the error list, which is copied to pvErrors after S_OK, while the method's return
            // value becomes plChannelHandel. Both property arrays go in by value.
            object[] oleCallArgs = CreateOLECallArgs(vProperties, vPropertyData, null);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, false, true);

            return InvokeMember_1RetObject_1RetObjectByIndex_oleCallArgs("AddChannel", ref plChannelHandel, ref pvErrors, 2, oleCallArgs, oleCallPms);

        }


        //@@@ HRESULT __stdcall DuplicateChannel( long orgChannelHandle, VARIANT_BOOL withChilds, long *newChannelHandle );
        public int DuplicateChannel(long orgChannelHandle, bool withChilds, ref int newChannelHandle)
        {
            int callResult;

            object retObj = null;

            // Convert.ToInt32 accepts any numeric value the driver returns; if the call fails,
            // retObj stays null and Convert.ToInt32(null) gives 0, so newChannelHandle becomes 0
            // alongside the error code.
            object[] oleCallArgs = CreateOLECallArgs(orgChannelHandle, withChilds);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, false);

            callResult = InvokeMember_1RetObject_oleCallArgs("DuplicateChannel", ref retObj, oleCallArgs, oleCallPms);
            newChannelHandle = Convert.ToInt32(retObj);

            return callResult;
        }


        //#####
        public int RemoveChannel(long lChannelHandle)
        {
            return InvokeMember_1Arg("RemoveChannel", lChannelHandle);
        }



        //#####
        //@@@ HRESULT __stdcall AddDevice( long lChannelHandle, VARIANT vProperties, VARIANT vPropertyData, VARIANT *pvErrors, long *plDeviceHandel );
        public int AddDevice(long lChannelHandle, object[] vProperties, object[] vPropertyData, ref object[] pvErrors, ref object plDeviceHandel)
        {

            // Same layout as AddChannel with the channel handle in front, so the error slot moves
            // to index 3.
            object[] oleCallArgs = CreateOLECallArgs(lChannelHandle, vProperties, vPropertyData, null);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, false, false, true);

            return InvokeMember_1RetObject_1RetObjectByIndex_oleCallArgs("AddDevice", ref plDeviceHandel, ref pvErrors, 3, oleCallArgs, oleCallPms);

        }


        public int RemoveDevice(long lChannelHandle, long lDeviceHandle)
        {
            return InvokeMember_2Args("RemoveDevice", lChannelHandle, lDeviceHandle);
        }


        //@@@ HRESULT __stdcall DuplicateDevice( long lChannelHandle, long lDeviceHandle, VARIANT_BOOL withChilds, long *newDeviceHandle );
        public int DuplicateDevice(long lChannelHandle, long lDeviceHandle, bool withChilds, ref int newDeviceHandle)
        {
            int callResult;

            object retObj = null;

            // As in DuplicateChannel, a failed call sets newDeviceHandle to 0 because retObj is
            // still null.
            object[] oleCallArgs = CreateOLECallArgs(lChannelHandle, lDeviceHandle, withChilds);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, false, false);

            callResult = InvokeMember_1RetObject_oleCallArgs("DuplicateDevice", ref retObj, oleCallArgs, oleCallPms);
            newDeviceHandle = Convert.ToInt32(retObj);

            return callResult;
        }



        //#####
        //@@@ HRESULT __stdcall CopyDevice( long lDeviceHandle, BSTR sName, long lChannelHandle, VARIANT_BOOL bMove );
        public int CopyDevice(long lDeviceHandle, string sName, long lChannelHandle, bool bMove)
        {
            return InvokeMember_4Args("CopyDevice", lDeviceHandle, sName, lChannelHandle, bMove);
        }


        //#####
        //@@@ HRESULT __stdcall AddDatablock( long lDeviceHandle, VARIANT vProperties, VARIANT vPropertyData, VARIANT *pvErrors, long *plDatablockHandle );
        public int AddDatablock(long lDeviceHandle, object[] vProperties, object[] vPropertyData, ref object[] pvErrors, ref object plDatablockHandle)
        {

            // Same layout as AddDevice, with the device handle first and the errors in slot 3.
            object[] oleCallArgs = CreateOLECallArgs(lDeviceHandle, vProperties, vPropertyData, null);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, false, false, true);

            return InvokeMember_1RetObject_1RetObjectByIndex_oleCallArgs("AddDataBlock", ref plDatablockHandle, ref pvErrors, 3, oleCallArgs, oleCallPms);
        }


        public int RemoveDatablock(long lDeviceHandle, long lDatablockHandle)
        {
            return InvokeMember_2Args("RemoveDataBlock", lDeviceHandle, lDatablockHandle);
        }


        //@@@ HRESULT __stdcall DuplicateDataBlock( long lDeviceHandle, long lDatablockHandle, long *newDataBlockHandle );
        public int DuplicateDataBlock(long lDeviceHandle, long lDatablockHandle, ref int newDataBlockHandle)
        {
            int callResult;

            object retObj = null;

            // newDataBlockHandle becomes 0 when the call fails, as in DuplicateChannel.
            object[] oleCallArgs = CreateOLECallArgs(lDeviceHandle, lDatablockHandle);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, false);

            callResult = InvokeMember_1RetObject_oleCallArgs("DuplicateDataBlock", ref retObj, oleCallArgs, oleCallPms);
            newDataBlockHandle = Convert.ToInt32(retObj);

            return callResult;
        }


        //#####
        //@@@ HRESULT __stdcall GetChannels( VARIANT *pvChannelHandles, VARIANT *pvChannelNames, long *plNumChannels );
        public int GetChannels(ref object[] pvChannelHandles, ref object[] pvChannelNames, ref object plNumChannels)
        {
            // Both slots start as null and are marked by reference; after S_OK slot 0 holds the
            // channel handles, slot 1 their names and the return value the channel count.
            object[] oleCallArgs = CreateOLECallArgs(null, null);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(true, true);

            return InvokeMember_1RetObject_2RetObjectByIndex_oleCallArgs("GetChannels", ref plNumChannels, ref pvChannelHandles, 0, ref pvChannelNames, 1, oleCallArgs, oleCallPms);
        }


        //@@@ HRESULT __stdcall GetDevices( long lChannelHandle, VARIANT *pvDeviceHandles, VARIANT *pvDeviceNames, long *plNumDevices );
        public int GetDevices(long lChannelHandle, ref object[] pvDeviceHandles, ref object[] pvDeviceNames, ref object plNumDevices)
        {
            // The channel handle goes by value in slot 0, so the handle and name arrays come back
            // in slots 1 and 2 and the count as the return value.
            object[] oleCallArgs = CreateOLECallArgs(lChannelHandle, null, null);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, true, true);

            return InvokeMember_1RetObject_2RetObjectByIndex_oleCallArgs("GetDevices", ref plNumDevices, ref pvDeviceHandles, 1, ref pvDeviceNames, 2, oleCallArgs, oleCallPms);
        }


        //@@@ HRESULT __stdcall GetDatablocks( long lDeviceHandle, VARIANT *pvDatablockHandles, VARIANT *pvDatablockNames, long *plNumDatablocks );
        public int GetDatablocks(long lDeviceHandle, ref object[] pvDatablockHandles, ref object[] pvDatablockNames, ref object plNumDatablocks)
        {
            // Same layout as GetDevices, keyed by the device handle.
            object[] oleCallArgs = CreateOLECallArgs(lDeviceHandle, null, null);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, true, true);

            return InvokeMember_1RetObject_2RetObjectByIndex_oleCallArgs("GetDatablocks", ref plNumDatablocks, ref pvDatablockHandles, 1, ref pvDatablockNames, 2, oleCallArgs, oleCallPms);
        }


        //@@@ HRESULT __stdcall GetPropertyData( BSTR bszPropertyName, long lHandle, VARIANT *pvPropertyData, VARIANT *pvErrors );
        public int GetPropertyData(string PropertyName, int handle, ref object propertyValue, ref object pvErrors)
        {
            int callResult;
            object retObj = null;


            // The name is wrapped in VariantWrapper, which COM interop passes as a by-reference
            // VARIANT, matching the true flag for slot 1. After S_OK, slot 2 holds the data
            // returned in propertyValue.
            object[] oleCallArgs = CreateOLECallArgs(handle, new VariantWrapper(PropertyName), null);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, true, true);

            callResult = InvokeMember_1RetObject_oleCallArgs("GetPropertyData", ref retObj, oleCallArgs, oleCallPms);
            if (callResult == (int)COM_HResult.S_OK)
            {
                propertyValue = oleCallArgs[2];
            }

            return callResult;
        }


        //@@@ HRESULT __stdcall GetPropertyData( VARIANT vPropertyName, long lHandle, VARIANT *pvPropertyData, VARIANT *pvErrors );
        public int GetPropertyData(object[] PropertyName, int handle, ref object[] Property, ref object pvErrors)
        {
            //# Initialize Inputs:
            object[] oleCallArgs = CreateOLECallArgs(handle, new VariantWrapper(PropertyName), null);

            // # Initialize In/Out-parameters
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, true, true);


            // Here the method's return value goes to pvErrors, and slot 2, the data array, goes to
            // Property after S_OK; the name array travels in a VariantWrapper as in the string
            // overload.
            return InvokeMember_1RetObject_1RetObjectByIndex_oleCallArgs("GetPropertyData", ref pvErrors, ref Property, 2, oleCallArgs, oleCallPms);
        }


        //@@@ HRESULT __stdcall GetProperties( long nObjectType, VARIANT *property, long *plNumProperties );
        public int GetProperties(int nObjectType, ref object[] property, ref object plNumProperties)
        {
            // The caller's array is sent in slot 1 by reference and replaced by the driver's list
            // after S_OK; the method's return value is the property count.
            object[] oleCallArgs = CreateOLECallArgs(nObjectType, property);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, true);

            return InvokeMember_1RetObject_1RetObjectByIndex_oleCallArgs("GetProperties", ref plNumProperties, ref property, 1, oleCallArgs, oleCallPms);
        }


        //@@@ HRESULT __stdcall SetPropertyData( long lObjectHandle, VARIANT vProperties, VARIANT vPropertyData, VARIANT *pvErrorParams, VARIANT *pvErrors );
        public int SetPropertyData(int lObjectHandle, object[] vProperties, object[] vPropertyData, ref object[] pvErrorParams, ref object pvErrors)
        {
            // Slot 3 starts null and comes back with the error parameters as an array, and the
            // method's return value becomes pvErrors.
            object[] oleCallArgs = CreateOLECallArgs(lObjectHandle, vProperties, vPropertyData, null);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, false, false, true);


            return InvokeMember_1RetObject_1RetObjectByIndex_oleCallArgs("SetPropertyData", ref pvErrors, ref pvErrorParams, 3, oleCallArgs, oleCallPms);
        }


        //#####
        //@@@ HRESULT __stdcall ReadData( long datablockHandle, VARIANT_TYPE dataType, long byteOffset, int bitNumber, long numberOfValues, int signalCondition, float eguMin, float eguMax, VARIANT *pvTimeStamp, VARIANT * pvQuality, VARIANT *values );
        public int ReadData(int datablockHandle, Type dataType, Int64 byteOffset, Int16 bitNumber, Int64 numberOfValues, Int16 signalCondition,
                            float eguMin, float eguMax, ref object[] pvTimeStamp, ref object[] pvQuality, ref object[] values)
        {
            int callResult;


            // The code sent is the one GetVT_Type returns; e.g. typeof(float) puts VT_R4 into slot
            // 1.
            VarEnum type = new VarEnum();
            type = GetVT_Type(dataType);




            object retObj = null;

            // Ten arguments: eight inputs by value, then two null by-reference slots, 8 and 9,
            // which the driver fills and which are copied to pvTimeStamp and pvQuality; the values
            // come back as the method's return value.
            object[] oleCallArgs = CreateOLECallArgs(datablockHandle, type, byteOffset, bitNumber, numberOfValues, signalCondition,
                                                     eguMin, eguMax, null, null);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, false, false, false, false, false, false, false, true, true);

            callResult = InvokeMember_1RetObject_2RetObjectByIndex_oleCallArgs("ReadData", ref retObj, ref pvTimeStamp, 8, ref pvQuality, 9, oleCallArgs, oleCallPms);

            if (callResult == (int)COM_HResult.S_OK)
            {
                // values changes only after S_OK; this cast has no try around it, so a return that
                // is not an object[] throws InvalidCastException to the caller.
                values = (object[])retObj;
            }

            return callResult;
        }



        //#####
        //@@@ HRESULT __stdcall WriteData( long datablockHandle, long byteOffset, int bitNumber, int signalCondition, float eguMin, float eguMax, VARIANT values );
        public int WriteData(int datablockHandle, Int64 byteOffset, Int16 bitNumber, Int16 signalCondition, float eguMin, float eguMax, object values)
        {
            // The values go last in a VariantWrapper, so the driver receives them as a
            // by-reference VARIANT, which is why only the seventh modifier is true. Nothing is
            // read back from the array.
            object[] oleCallArgs = CreateOLECallArgs(datablockHandle, byteOffset, bitNumber, signalCondition, eguMin, eguMax, new VariantWrapper(values));
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, false, false, false, false, false, true);

            return InvokeMember_NoRetObject("WriteData", oleCallArgs, oleCallPms);
        }


        #region #### The following methods use VARIANT-styled in/out parameters and therefore need special coding ####
        /// <summary>
        /// Sends seven arguments, two by value and five by reference, then copies slots 2 to 6 into
        /// plDeviceId, the two reference handles, plDataBlockHandle and plMemBlockNumber; the
        /// method's return value becomes isLicensed. The (int) and (bool) casts unbox, so each slot
        /// must hold exactly an Int32 and the return a Boolean, and no try block catches an
        /// InvalidCastException here.
        /// </summary>
        public int SetDataAddress(string bstrDataAddressString, short nType, ref int plDeviceId,
                                  ref int plReferenceHandle1, ref int plReferenceHandle2, ref int plDataBlockHandle, ref int plMemBlockNumber, ref bool isLicensed)
        {
            int callResult;

            object retObj = null;

            object[] oleCallArgs = CreateOLECallArgs(bstrDataAddressString, nType, plDeviceId, plReferenceHandle1, plReferenceHandle2, plDataBlockHandle, isLicensed);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, false, true, true, true, true, true);

            callResult = InvokeMember_1RetObject_oleCallArgs("SetDataAddress", ref retObj, oleCallArgs, oleCallPms);

            plDeviceId = (int)oleCallArgs[2];
            plReferenceHandle1 = (int)oleCallArgs[3];
            plReferenceHandle2 = (int)oleCallArgs[4];
            plDataBlockHandle = (int)oleCallArgs[5];
            plMemBlockNumber = (int)oleCallArgs[6];
            isLicensed = (bool)retObj;

            return callResult;
        }


        //@@@ HRESULT __stdcall ParseAddressString( BSTR ioAddress, unsigned int *deviceHandle, unsigned int *dbHandle, unsigned int *memArea, unsigned int *obNo, unsigned int *byteIndex, unsigned int *bitNo, unsigned int *dataType, unsigned int *sigCondId, int *eguMin, int *eguMax, unsigned int *hwoId, unsigned int *arraySize, unsigned int *stringLen, unsigned int *reserve, unsigned int *memBlockNumber, VARIANT_BOOL *isLicensed );
        public int ParseAddressString(string ioAddress, ref UInt32 deviceHandle, ref UInt32 dbHandle, ref UInt32 memArea, ref UInt32 obNo, ref UInt32 byteIndex, ref UInt32 bitNo,
                                      ref UInt32 dataType, ref UInt32 sigCondId, ref int eguMin, ref int eguMax, ref UInt32 hwoId, ref UInt32 arraySize, ref UInt32 stringLen,
                                      ref UInt32 reserve, ref UInt32 memBlockNumber, ref bool isLicensed)
        {
            int callResult;
            object retObj = null;

            // Sixteen arguments as in the signature above; isLicensed is the return value. Keep the
            // array and the modifiers the same length when this call changes.
            object[] oleCallArgs = CreateOLECallArgs(ioAddress, deviceHandle, dbHandle, memArea, obNo, byteIndex, bitNo, dataType, sigCondId, eguMin, eguMax, hwoId, arraySize,
                                                     stringLen, reserve, memBlockNumber);
            // Slot 0, the address string, is the only one passed by value; slots 1 to 15 are by
            // reference so the driver can fill them.
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true);

            callResult = InvokeMember_1RetObject_oleCallArgs("ParseAddressString", ref retObj, oleCallArgs, oleCallPms);

            // After S_OK each slot is unboxed with an exact cast, so the driver must return UInt32
            // for the unsigned fields and Int32 for eguMin and eguMax, or InvalidCastException
            // reaches the caller. Slot 14, reserve, is sent but not copied back.
            if (callResult == (int)COM_HResult.S_OK)
            {
                deviceHandle = (UInt32)oleCallArgs[1];
                dbHandle = (UInt32)oleCallArgs[2];
                memArea = (UInt32)oleCallArgs[3];
                obNo = (UInt32)oleCallArgs[4];
                byteIndex = (UInt32)oleCallArgs[5];
                bitNo = (UInt32)oleCallArgs[6];
                dataType = (UInt32)oleCallArgs[7];
                sigCondId = (UInt32)oleCallArgs[8];
                eguMin = (int)oleCallArgs[9];
                eguMax = (int)oleCallArgs[10];
                hwoId = (UInt32)oleCallArgs[11];
                arraySize = (UInt32)oleCallArgs[12];
                stringLen = (UInt32)oleCallArgs[13];
                memBlockNumber = (UInt32)oleCallArgs[15];

                isLicensed = (bool)retObj;
            }

            return callResult;
        }


        //@@@ HRESULT __stdcall FormatAddressString( unsigned int deviceHandle, unsigned int memArea, unsigned int dbNo, unsigned int byteIndex, unsigned int bitNo, unsigned int dataType, unsigned int sigCondId, int eguMin, int eguMax, unsigned int hwoId, unsigned int arraySize, unsigned int stringLen, unsigned int reserve, unsigned int *dataBlockHandle, BSTR *ioAddressString );
        public int FormatAddressString(UInt32 deviceHandle, UInt32 memArea, UInt32 dbNo, UInt32 byteIndex, UInt32 bitNo, UInt32 dataType, UInt32 sigCondId, int eguMin, int eguMax, UInt32 hwoId, UInt32 arraySize, UInt32 stringLen,
                                        UInt32 reserve, ref UInt32 dataBlockHandle, ref string ioAddressString)
        {
            int callResult;
            object retObj = null;

            // Thirteen inputs go by value and dataBlockHandle goes last by reference; the
            // formatted address comes back as the method's return value.
            object[] oleCallArgs = CreateOLECallArgs(deviceHandle, memArea, dbNo, byteIndex, bitNo, dataType, sigCondId, eguMin, eguMax, hwoId, arraySize, stringLen, reserve, dataBlockHandle);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, false, false, false, false, false, false, false, false, false, false, false, false, true);

            callResult = InvokeMember_1RetObject_oleCallArgs("FormatAddressString", ref retObj, oleCallArgs, oleCallPms);

            if (callResult == (int)COM_HResult.S_OK)
            {
                ioAddressString = (string)retObj;
                // Convert.ToUInt32 accepts any numeric type the driver writes into slot 13, unlike
                // the exact unboxing in ParseAddressString.
                dataBlockHandle = Convert.ToUInt32(oleCallArgs[13]);
            }

            return callResult;
        }


        /// <summary>
        /// Slot 1 starts as null and is filled by the driver with an array. After S_OK each element
        /// goes through Convert.ToString, so null elements become empty strings and numbers become
        /// their text. Example: a three-item array gives a new list of three strings. If the slot
        /// stays null, sigCondFuncs keeps the list the caller passed in.
        /// </summary>
        public int GetSigCondsForDataType(UInt32 dataType, ref List<string> sigCondFuncs)
        {
            int callResult = (int)COM_HResult.S_OK;

            object retObj = null;

            object[] oleCallArgs = CreateOLECallArgs(dataType, null);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, true);

            callResult = InvokeMember_1RetObject_oleCallArgs("GetSigCondsForDataType", ref retObj, oleCallArgs, oleCallPms);

            if (callResult == (int)COM_HResult.S_OK)
            {
                if (oleCallArgs[1] != null)
                {
                    int sigCondFuncsLength = (oleCallArgs[1] as Object[]).Length;
                    sigCondFuncs = new List<string>(sigCondFuncsLength);

                    for (int idx = 0; idx < sigCondFuncsLength; idx++)
                    {
                        sigCondFuncs.Add(Convert.ToString((oleCallArgs[1] as Object[])[idx]));
                    }
                }
            }

            return (callResult);
        }


        public int GetPropertyData2(string bszObjectName, object[] vProperties, ref object[] vPropertyData, ref object[] pvErrors)
        {
            int callResult;

            // The object name and the property array go by value; slot 2 starts as null by
            // reference for the driver's values, and the method's returned array becomes pvErrors.
            object[] oleCallArgs = CreateOLECallArgs(bszObjectName, vProperties, null);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, false, true);

            callResult = InvokeMember_1RetObjectArray_oleCallArgs("GetPropertyData2", ref pvErrors, oleCallArgs, oleCallPms);

            vPropertyData = (object[])oleCallArgs[2];

            return callResult;
        }


        public int SetPropertyData2(string bszObjectName, object[] vProperties, object[] vPropertyData, ref object[] pvErrors)
        {
            int callResult;

            // All three arguments go by value; only the error array returned by the method comes
            // back.
            object[] oleCallArgs = CreateOLECallArgs(bszObjectName, vProperties, vPropertyData);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, false, false);

            callResult = InvokeMember_1RetObjectArray_oleCallArgs("SetPropertyData2", ref pvErrors, oleCallArgs, oleCallPms);

            return callResult;
        }
        #endregion


        //#####
        public int SortChannels(long lDriverHandle, string[] vChannelNames)
        {
            int callResult;

            // Both arguments go by value and nothing is read back, so the caller learns the
            // outcome only from the code. The move, sort and integrate methods below follow the
            // same pattern.
            object[] oleCallArgs = CreateOLECallArgs(lDriverHandle, vChannelNames);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, false);
            callResult = InvokeMember_NoRetObject("SortChannels", oleCallArgs, oleCallPms);

            return callResult;
        }


        //#####
        public int MoveChannel(int moveHandle, bool insertBefore, int targetHandle)
        {
            int callResult;

            object[] oleCallArgs = CreateOLECallArgs(moveHandle, insertBefore, targetHandle);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, false, false);
            callResult = InvokeMember_NoRetObject("MoveChannel", oleCallArgs, oleCallPms);

            return callResult;
        }


        //#####
        public int SortDevices(long lChannelHandle, string[] vDeviceNames)
        {
            int callResult;

            object[] oleCallArgs = CreateOLECallArgs(lChannelHandle, vDeviceNames);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, false);
            callResult = InvokeMember_NoRetObject("SortDevices", oleCallArgs, oleCallPms);

            return callResult;
        }


        public int MoveDevice(long lChannelHandle, int moveHandle, bool insertBefore, int targetHandle)
        {
            int callResult;

            object[] oleCallArgs = CreateOLECallArgs(lChannelHandle, moveHandle, insertBefore, targetHandle);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, false, false, false);
            callResult = InvokeMember_NoRetObject("MoveDevice", oleCallArgs, oleCallPms);

            return callResult;
        }


        //#####
        public int SortDatablocks(long lDeviceHandle, string[] vDataBlockNames)
        {
            int callResult;

            object[] oleCallArgs = CreateOLECallArgs(lDeviceHandle, vDataBlockNames);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, false);
            callResult = InvokeMember_NoRetObject("SortDatablocks", oleCallArgs, oleCallPms);

            return callResult;
        }


        public int MoveDatablock(long lDeviceHandle, int moveHandle, bool insertBefore, int targetHandle)
        {
            int callResult;

            object[] oleCallArgs = CreateOLECallArgs(lDeviceHandle, moveHandle, insertBefore, targetHandle);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, false, false, false);
            callResult = InvokeMember_NoRetObject("MoveDatablock", oleCallArgs, oleCallPms);

            return callResult;
        }


        //#####
        public int IntegrateDatablocks(long lDeviceHandle, long lGapSize)
        {
            int callResult;

            object[] oleCallArgs = CreateOLECallArgs(lDeviceHandle, lGapSize);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, false);
            callResult = InvokeMember_NoRetObject("IntegrateDatablocks", oleCallArgs, oleCallPms);

            return callResult;
        }


        public int GetPhysAddrFromSymbol(object vSymbol, ref object[] pvPhysAddr)
        {
            int callResult;

            object[] oleCallArgs = CreateOLECallArgs(vSymbol, pvPhysAddr);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, true);
            callResult = InvokeMember_NoRetObject("GetPhysAddrFromSymbol", oleCallArgs, oleCallPms);

            return callResult;
        }


        //#####
        public int FileSaved(ref bool saved)
        {
            int callResult;


            object retObj = null;


            try
            {
                callResult = InvokeMember_ToGetProperty("FileSaved", ref retObj);
                saved = (bool)retObj;

                return (int)COM_HResult.S_OK;
            }

            catch (Exception ex)
            {
                last_COM_HResult = ex.HResult;
                lastErrorString = ex.ToString();

                // Yet not quite successful with return values from OLE/COM driver calls, because they use an other Exception-type
                return (ex.HResult);
            }
        }


        //#####
        /// <summary>
        /// Returns if the driver service is running or not.(Running = true)
        /// </summary>
        public int IsStarted(ref bool started)
        {
            int callResult;

            object retObj = null;

            try
            {
                // The driver property is named Running. started changes only when the read
                // succeeds, so a failure leaves the caller's value in place and returns the read's
                // code.
                callResult = InvokeMember_ToGetProperty("Running", ref retObj);
                if (callResult == (int)COM_HResult.S_OK)
                {
                    started = (bool)retObj;
                }

                return callResult;
            }

            catch (Exception ex)
            {
                last_COM_HResult = ex.HResult;
                lastErrorString = ex.ToString();

                // Yet not quite successful with return values from OLE/COM driver calls, because they use an other Exception-type
                return (ex.HResult);
            }
        }


        //#####
        public int IsService(ref bool runsAsService)
        {
            int callResult;

            object retObj = null;

            try
            {
                callResult = InvokeMember_ToGetProperty("IsService", ref retObj);
                runsAsService = (bool)retObj;

                return (int)COM_HResult.S_OK;
            }

            catch (Exception ex)
            {
                last_COM_HResult = ex.HResult;
                lastErrorString = ex.ToString();

                // Yet not quite successful with return values from OLE/COM driver calls, because they use an other Exception-type
                return (ex.HResult);
            }
        }


        //#####
        public int FullApplicationName(ref string fullApplicationFileName)
        {
            int callResult;

            object retObj = null;

            try
            {
                // The driver's property for this value is named FullName.
                callResult = InvokeMember_ToGetProperty("FullName", ref retObj);
                fullApplicationFileName = (string)retObj;

                return (int)COM_HResult.S_OK;
            }

            catch (Exception ex)
            {
                last_COM_HResult = ex.HResult;
                lastErrorString = ex.ToString();

                // Yet not quite successful with return values from OLE/COM driver calls, because they use an other Exception-type
                return (ex.HResult);
            }
        }


        //#####
        public int FullConfigFileName(ref string fullConfigurationFileName)
        {
            int callResult;

            object retObj = null;

            try
            {
                callResult = InvokeMember_ToGetProperty("FullConfigFileName", ref retObj);
                fullConfigurationFileName = (string)retObj;

                return (int)COM_HResult.S_OK;
            }

            catch (Exception ex)
            {
                last_COM_HResult = ex.HResult;
                lastErrorString = ex.ToString();

                // Yet not quite successful with return values from OLE/COM driver calls, because they use an other Exception-type
                return (ex.HResult);
            }
        }


        //#####
        public int GetDefaultConfigFilePath(ref string defaultConfigurationFilePath)
        {
            int callResult;

            object retObj = null;

            try
            {
                callResult = InvokeMember_ToGetProperty("DefaultConfigFilePath", ref retObj);
                defaultConfigurationFilePath = (string)retObj;

                return (int)COM_HResult.S_OK;
            }

            catch (Exception ex)
            {
                last_COM_HResult = ex.HResult;
                lastErrorString = ex.ToString();

                // Yet not quite successful with return values from OLE/COM driver calls, because they use an other Exception-type
                return (ex.HResult);
            }
        }


        // #####
        public int SetDefaultConfigFilePath(string defaultConfigurationFilePath)
        {
            int callResult;
            object retObj = null;

            try
            {
                // Written through InvokeMember_ToSetProperty with SetProperty binding, while the
                // getter above reads the same property with GetProperty binding.
                callResult = InvokeMember_ToSetProperty("DefaultConfigFilePath", defaultConfigurationFilePath);

                return (int)COM_HResult.S_OK;
            }

            catch (Exception ex)
            {
                last_COM_HResult = ex.HResult;
                lastErrorString = ex.ToString();

                // Yet not quite successful with return values from OLE/COM driver calls, because they use an other Exception-type
                return (ex.HResult);
            }
        }


        //#####
        public int GetDefaultConfigFileName(ref string defaultConfigurationFileName)
        {
            int callResult;

            object retObj = null;

            try
            {
                callResult = InvokeMember_ToGetProperty("DefaultConfigFileName", ref retObj);
                defaultConfigurationFileName = (string)retObj;

                return (int)COM_HResult.S_OK;
            }

            catch (Exception ex)
            {
                last_COM_HResult = ex.HResult;
                lastErrorString = ex.ToString();

                // Yet not quite successful with return values from OLE/COM driver calls, because they use an other Exception-type
                return (ex.HResult);
            }
        }


        // #####
        public int SetDefaultConfigFileName(string defaultConfigurationFileName)
        {
            int callResult;
            object retObj = null;

            try
            {
                callResult = InvokeMember_ToSetProperty("DefaultConfigFileName", defaultConfigurationFileName);

                return (int)COM_HResult.S_OK;
            }

            catch (Exception ex)
            {
                last_COM_HResult = ex.HResult;
                lastErrorString = ex.ToString();

                // Yet not quite successful with return values from OLE/COM driver calls, because they use an other Exception-type
                return (ex.HResult);
            }
        }


        //#####
        public int GetDataAddress(int lReferenceHandle1, int lReferenceHandle2, int lDataBlockHandle, short nType, ref string bstrDataAddressString)
        {
            int callResult;
            object retObj = null;

            // Four inputs by value; the address comes back as the method's return value and is
            // turned into text with ToString.
            object[] oleCallArgs = CreateOLECallArgs(lReferenceHandle1, lReferenceHandle2, lDataBlockHandle, nType);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, false, false, false);

            callResult = InvokeMember_1RetObject_oleCallArgs("GetDataAddress", ref retObj, oleCallArgs, oleCallPms);

            bstrDataAddressString = retObj.ToString();

            return callResult;
        }

        //#####
        public int GetSymbols(int deviceHandle, int filter, string symbolTableLevel, ref string[] symbolNames, ref byte[] symbolBranchOrLeaf,
                                            ref string[] symbolTypes, ref int[] symbolAddresses, ref int[] symbolFlags, ref int[] symbolDBNos, ref int numSymbols)
        {
            int callResult;

            object retObj = null;

            // Nine slots: two inputs by value, the table level as a by-reference VARIANT in slot
            // 2, and six null by-reference slots, 3 to 8, which the driver fills with parallel
            // arrays. The return value is the symbol count.
            object[] oleCallArgs = CreateOLECallArgs(deviceHandle, filter, new VariantWrapper(symbolTableLevel), null, null, null, null, null, null);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, false, true, true, true, true, true, true, true);

            callResult = InvokeMember_1RetObject_oleCallArgs("GetSymbols", ref retObj, oleCallArgs, oleCallPms);

            // Each output is copied only if its slot is non-null, so an output the driver leaves
            // null keeps the caller's previous array.
            if (callResult == (int)COM_HResult.S_OK)
            {

                // ### Assign the values gathered via in/out-params ###
                if (oleCallArgs[3] != null)
                {
                    IEnumerable it = oleCallArgs[3] as object[];
                    // OfType<object> skips null elements, so symbolNames can be shorter than the
                    // driver's array when a name is null, and its indexes then no longer match the
                    // other output arrays.
                    symbolNames = it.OfType<object>().Select(o => o.ToString()).ToArray();
                }
                if (oleCallArgs[4] != null)
                {
                    // Convert.ToByte throws OverflowException for values outside 0 to 255, and no
                    // try block around this loop catches it.
                    symbolBranchOrLeaf = new byte[(oleCallArgs[4] as object[]).Length];
                    for (int idx = 0; idx < (oleCallArgs[4] as object[]).Length; idx++)
                        symbolBranchOrLeaf[idx] = Convert.ToByte((oleCallArgs[4] as object[])[idx]);
                }
                if (oleCallArgs[5] != null)
                {
                    IEnumerable it = oleCallArgs[5] as object[];
                    symbolTypes = it.OfType<object>().Select(o => o.ToString()).ToArray();
                }
                if (oleCallArgs[6] != null)
                {
                    symbolAddresses = new int[(oleCallArgs[6] as object[]).Length];
                    for (int idx = 0; idx < (oleCallArgs[6] as object[]).Length; idx++)
                        symbolAddresses[idx] = Convert.ToInt32((oleCallArgs[6] as object[])[idx]);
                }
                if (oleCallArgs[7] != null)
                {
                    symbolFlags = new int[(oleCallArgs[7] as object[]).Length];
                    for (int idx = 0; idx < (oleCallArgs[7] as object[]).Length; idx++)
                        symbolFlags[idx] = Convert.ToInt32((oleCallArgs[7] as object[])[idx]);
                }
                if (oleCallArgs[8] != null)
                {
                    symbolDBNos = new int[(oleCallArgs[8] as object[]).Length];
                    for (int idx = 0; idx < (oleCallArgs[8] as object[]).Length; idx++)
                        symbolDBNos[idx] = Convert.ToInt32((oleCallArgs[8] as object[])[idx]);
                }

                // Example: a return value of 3 with three-element arrays gives numSymbols 3 and
                // three entries in each output.
                numSymbols = Convert.ToInt32(retObj);

            }

            return callResult;
        }


        //#####
        public int SelectSymbol(int handle, string symbol, bool select, ref string[] parentChildSymbols, ref int numSymbols)
        {
            int callResult;

            object retObj = null;

            // Slots 1 and 3 are by reference: the symbol travels as a by-reference VARIANT, and
            // slot 3 comes back with an array that is copied to parentChildSymbols. select goes by
            // value.
            object[] oleCallArgs = CreateOLECallArgs(handle, new VariantWrapper(symbol), select, null);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, true, false, true);

            callResult = InvokeMember_1RetObject_oleCallArgs("SelectSymbol", ref retObj, oleCallArgs, oleCallPms);

            if (callResult == (int)COM_HResult.S_OK)
            {

                // ### Assign the values gathered via in/out-params ###
                if (oleCallArgs[3] != null)
                {
                    IEnumerable it = oleCallArgs[3] as object[];
                    parentChildSymbols = it.OfType<object>().Select(o => o.ToString()).ToArray();
                }

                numSymbols = Convert.ToInt32(retObj);

            }

            return callResult;
        }


        //#####
        public int GetSymbolSelectState(int handle, string symbol, ref string[] parentChildSymbols, ref int numSymbols)
        {
            int callResult;

            object retObj = null;

            // Same as SelectSymbol without the select flag, so the returned array sits in slot 2.
            object[] oleCallArgs = CreateOLECallArgs(handle, new VariantWrapper(symbol), null);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, true, true);

            callResult = InvokeMember_1RetObject_oleCallArgs("GetSymbolSelectState", ref retObj, oleCallArgs, oleCallPms);

            if (callResult == (int)COM_HResult.S_OK)
            {

                // ### Assign the values gathered via in/out-params ###
                if (oleCallArgs[2] != null)
                {
                    IEnumerable it = oleCallArgs[2] as object[];
                    parentChildSymbols = it.OfType<object>().Select(o => o.ToString()).ToArray();
                }

                numSymbols = Convert.ToInt32(retObj);

            }

            return callResult;
        }



        //#####
        public int ReadSymbolData(int dbHandle, ref string[] symbolNames, ref object[] dataQuality, ref object[] dataValues)
        {
            int callResult;

            object retObj = null;

            // The names go by value in slot 1; slot 2 comes back as dataQuality through the
            // helper, and the return value becomes dataValues only when it is an array.
            object[] oleCallArgs = CreateOLECallArgs(dbHandle, symbolNames, null);
            ParameterModifier[] oleCallPms = CreateOLECallParameterModifiers(false, false, true);

            callResult = InvokeMember_1RetObject_1RetObjectByIndex_oleCallArgs("ReadSymbolData", ref retObj, ref dataQuality, 2, oleCallArgs, oleCallPms);

            if (callResult == (int)COM_HResult.S_OK)
            {
                if(retObj.GetType().IsArray)
                {
                    dataValues = (object[])retObj;
                }
            }


            return callResult;
        }


        //#####
        public int ConnectLogViewer(ILogViewerSink logViewerSink, out UInt32 cookie)
        {
            // cookie is set first because an out parameter must be assigned on every path,
            // including the one through the catch.
            cookie = 0;
            int callResult;
            UInt32 priority = 0;


            try
            {
                // Goes through the early-bound interface, not InvokeMember, with priority 0; the
                // cookie it returns is what DisconnectLogViewer needs to remove this sink.
                iLogViewerConnect.Advise(logViewerSink, priority, out cookie);

                return (int)COM_HResult.S_OK;
            }

            catch (Exception ex)
            {
                last_COM_HResult = ex.HResult;
                lastErrorString = ex.ToString();

                // Yet not quite successful with return values from OLE/COM driver calls, because they use an other Exception-type
                return (ex.HResult);
            }
        }

        public int DisconnectLogViewer(UInt32 cookie)
        {
            int callResult;

            try
            {
                // The cookie must be the one ConnectLogViewer returned for the sink being removed;
                // any exception is turned into its HResult below.
                iLogViewerConnect.UnAdvise(cookie);

                return (int)COM_HResult.S_OK;
            }

            catch (Exception ex)
            {
                last_COM_HResult = ex.HResult;
                lastErrorString = ex.ToString();

                // Yet not quite successful with return values from OLE/COM driver calls, because they use an other Exception-type
                return (ex.HResult);
            }
        }
        #endregion



        #region ### Sink method overrides ###
        ///  Sink interfaces
        ///  derived classes get a pointer on a HFBOLEWrapper and so are able to call
        ///  Advise method and register itself as a sink class
        public class LogViewerSink : ILogViewerSink
        {
            /// <summary>
            /// Filter bit mask that starts with bits 0 to 7 set (0xFF). The setters below change
            /// only bits 0, 1, 2 and 4; bit 3 and bits 5 to 7 change only through SetFilterWord.
            /// Example: from 0xFF, SetFilterWarnings(false) gives 0xFD, then SetFilterErrors(false)
            /// gives 0xF9.
            /// </summary>
            int filterWord = 0xFF;


            public LogViewerSink()
            {
            }

            /// <summary>
            /// Sets or clears bit 0 (value 1); e.g. a mask of 0x00 with true becomes 0x01.
            /// </summary>
            public void SetFilterInfos(bool filterOn)
            {
                if (filterOn)
                {
                    filterWord |= 1 << 0;
                }
                else
                {
                    filterWord &= ~(1 << 0);            // Clear bit 0 but let the other bits unchanged
                }
            }


            /// <summary>
            /// Bit 1 (value 2): 0xFF with false becomes 0xFD.
            /// </summary>
            public void SetFilterWarnings(bool filterOn)
            {
                if (filterOn)
                {
                    filterWord |= 1 << 1;
                }
                else
                {
                    filterWord &= ~(1 << 1);
                }
            }


            /// <summary>
            /// Bit 2 (value 4): 0xFF with false becomes 0xFB.
            /// </summary>
            public void SetFilterErrors(bool filterOn)
            {
                if (filterOn)
                {
                    filterWord |= 1 << 2;
                }
                else
                {
                    filterWord &= ~(1 << 2);
                }
            }


            /// <summary>
            /// Bit 4 (value 16), skipping bit 3: 0xFF with false becomes 0xEF.
            /// </summary>
            public void SetFilterDebug1(bool filterOn)
            {
                if (filterOn)
                {
                    filterWord |= 1 << 4;
                }
                else
                {
                    filterWord &= ~(1 << 4);
                }
            }



            /// <summary>
            /// These handlers are empty, so the base sink drops every message; a subclass overrides
            /// them to receive log, wait and property-change messages.
            /// </summary>
            virtual public void SendLogMessage(string message)
            {
            }


            public virtual void SendWaitMessage(string message)
            {
            }


            public virtual void SendPropValueChangedMessage(string objectName, string propertyName)
            {
            }


            /// <summary>
            /// Returns the current mask, e.g. 0xFF for a new sink whose setters have not been
            /// called.
            /// </summary>
            public void GetFilterWord(out int filter)
            {
                filter = filterWord;
            }


            /// <summary>
            /// Replaces the whole mask, including the bits that the individual setters never touch.
            /// </summary>
            public void SetFilterWord(int filter)
            {
                filterWord = filter;
            }

        }       // Class LogViewerSInk definition cls
        #endregion

    }           // HFBOLEWrapper class def
}               // IxroTra namespace def
