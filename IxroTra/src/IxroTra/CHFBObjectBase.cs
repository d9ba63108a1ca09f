/*
 * Reads and writes a driver object's properties by matching public properties to a category tag
 * through reflection and passing their names to a shared static wrapper, keyed by the object's
 * handle. GetPropertyValues builds or reuses a cached per-category set of parallel arrays in
 * GetPropertyList, asks the wrapper for all values at once, then assigns them back through
 * reflection, falling back to a string form when a direct assignment is rejected. Writes go the
 * other way: ValidatePropertyValue and ResetPropertyValues funnel into
 * SetMultiplePropertiesValueAtVelriRo, and local values change only after the wrapper accepts
 * them. Failures never throw out of most methods; they leave a code and message in lastHResult and
 * lastErrorString, and per-property rejections in propertiesWithError.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Linq;
using System.Linq.Expressions;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Marks a property whose value ResetPropertyValues sends as 0; GetPropertyList detects it by
    /// exact type comparison, one instance per property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property,  Inherited = true, AllowMultiple = false)]
    public sealed class Resetable : Attribute 
    {
        public Resetable()
        {
        }
    }
}


namespace IxroTra
{

    /// <summary>
    /// Holds the handle, driver ID, name, error state and category cache of one object and raises
    /// change events for it; derived types add the category-tagged properties that the reflection
    /// methods discover.
    /// </summary>
    public class CHFBObjectBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised by ValidatePropertyValue, SetPropertyValue and OnPropertyValueChanged with the
        /// PropertyInfo, drvObjectID and Name of this object.
        /// </summary>
        public event PropertyValueChangedEventHandler PropertyValueChanged;
        /// <summary>
        /// Raised only through OnObjectNameChanged; setting Name does not raise it.
        /// </summary>
        public event ObjectsNameChangedEventHandler ObjectsNameChanged;
        /// <summary>
        /// Raised through OnObjectListChanged, which SendObjectListChangeEvent uses to report where
        /// an object sits in a list.
        /// </summary>
        public event ObjectListChangedEventHandler ObjectListChanged;

        // ID increments for different objects
        public const uint OBJ_ID_INCREMENT_CHANNEL = 1000000;
        public const uint OBJ_ID_INCREMENT_DEVICE = 10000;
        public const uint OBJ_ID_INCREMENT_DATABLOCK = 1;

        /// <summary>
        /// Static, so one wrapper instance serves every object of this class and its subclasses;
        /// each call tells it which object is meant by passing handle.
        /// </summary>
        protected static HFBOLEWrapper solneniaOLEWrapper = new HFBOLEWrapper();
        /// <summary>
        /// Passed to every wrapper call; 0 after the default constructor, copied from the source by
        /// the copy constructor, and matched against list entries in SendObjectListChangeEvent.
        /// </summary>
        protected int handle = 0;
        protected uint drvObjectID = 0;
        protected string objectName = null; // name of channel, device, datablock
        protected string lastErrorString = null; // last error message
        protected int lastHResult = 0; // last occurred HResult
        /// <summary>
        /// Null until the first bulk get or set that the wrapper accepts; each such call replaces
        /// it with a new list, so it holds only the errors of the latest call.
        /// </summary>
        private List<CHFBPropertyError> propertiesWithError;

        /// <summary>
        /// One rejected property: the nonzero status code the wrapper returned for it, its name,
        /// and a parameter string, which GetPropertyValues leaves empty and
        /// SetMultiplePropertiesValueAtVelriRo fills from the wrapper's error parameters when one
        /// exists.
        /// </summary>
        public class CHFBPropertyError {
            private int error;
            private string propertyName;
            private string errorParameterString;

            public CHFBPropertyError(int _error, string _propertyName, string _errorParameterString)
            {
                this.error = _error;
                this.propertyName = _propertyName;
                this.errorParameterString = _errorParameterString;
            }

            public int Error
            {
                get
                {
                    return error;
                }
            }

            public string PropertyName
            {
                get
                {
                    return propertyName;
                }
            }

            public string ParameterString
            {
                get
                {
                    return errorParameterString;
                }
            }
        }

        // Cache for the property names, values and PropertyInfos of each category
        protected struct propDictionary_t
        {
            /// <summary>
            /// The four arrays are parallel: entry i of each refers to the same property, in the
            /// order GetType().GetProperties() returned them; propValuesArray is handed to the
            /// wrapper by ref as the buffer for values read.
            /// </summary>
            public Object[] propNamesArray;
            public Object[] propValuesArray;
            public PropertyInfo[] propInfoArray;
            public bool[] resetableArray;
        }
        /// <summary>
        /// Per-instance cache keyed by category name; only categories that matched at least one
        /// property are stored, so an unmatched category is searched by reflection again on every
        /// call.
        /// </summary>
        Dictionary<string, propDictionary_t> propNamesByCategoryDictionary = null;

        // Public constructor
        public CHFBObjectBase() {
            handle = 0;
            drvObjectID = 0;
            // Create a property list cache
            propNamesByCategoryDictionary = new Dictionary<string, propDictionary_t>();
        }

        /// <summary>
        /// Copies handle and drvObjectID but not the name, error state or cached arrays; the
        /// source's current subscribers of each event are added, so later subscriptions on either
        /// object are not shared.
        /// </summary>
        public CHFBObjectBase(CHFBObjectBase srcObject)
        {
            // Copy Handle and DrvObjectId
            handle = srcObject.handle;
            drvObjectID = srcObject.drvObjectID;
            // Create a property list cache
            propNamesByCategoryDictionary = new Dictionary<string, propDictionary_t>();
            // Copy events
            PropertyChanged += srcObject.PropertyChanged;
            PropertyValueChanged += srcObject.PropertyValueChanged;
            ObjectsNameChanged += srcObject.ObjectsNameChanged;
            ObjectListChanged += srcObject.ObjectListChanged;
        }

        /// <summary>
        /// Set by whichever call failed last and never cleared by a later success, so it can
        /// describe an older failure.
        /// </summary>
        public string LastErrorString
        {
            get
            {
                return lastErrorString;
            }
        }

        /// <summary>
        /// Holds -1 for failures detected locally or caught exceptions, and the wrapper's own value
        /// when a wrapper call returns nonzero.
        /// </summary>
        public int Last_COM_HResult
        {
            get
            {
                return lastHResult;
            }
            set
            {
                lastHResult = value;
            }
        }

        /// <summary>
        /// The "Internal" category keeps Handle and PropertiesWithErrors out of "Configuration",
        /// whose properties ValidatePropertyValue writes to the wrapper.
        /// </summary>
        [Category("Internal")]
        public int Handle
        {
            get
            {
                return handle;
            }
            set
            {
                handle = value;
            }
        }

        [Category("Internal")]
        public List<CHFBPropertyError> PropertiesWithErrors {
            get {
                return propertiesWithError;
            }
        }
            
        /// <summary>
        /// Being in "Configuration", the property name "Name" is included in
        /// GetPropertyValues("Configuration") and written to the wrapper by ValidatePropertyValue.
        /// </summary>
        [Category("Configuration")]
        public string Name
        {
            get
            {
                return objectName;
            }
            set
            {
                objectName = value;
            }
        }

        [Category("Configuration")]
        public uint DrvObjectID
        {
            get
            {
                return drvObjectID;
            }
            set
            {
                drvObjectID = value;
            }
        }

        // The category stands here too: callers write the list through this declaration
        // (ValidatePropertyValue reads the category of the declaration the expression names).
        [Category("Configuration")]
        public virtual Object[] SymbolList {
            // The base type has no list: the getter returns null and the setter discards the
            // value; the property is virtual so a derived type can supply both.
            get {
                return null;
            }
            set {
            }
        }

        // Expression property for easier refactoring
        public static string GetPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            // The body must be a plain member access: GetPropertyName(() => DrvObjectID) returns
            // "DrvObjectID", while any other expression shape makes the cast throw
            // InvalidCastException.
            return ((MemberExpression)propertyExpression.Body).Member.Name;
        }

        // Called by all property setters when a property value has been changed
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler propertyChangedEvent = PropertyChanged;
            if (propertyChangedEvent != null)
            {
                propertyChangedEvent.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        // Fills structure with arrays: with the struct member names, the struct member values, and the struct member PropertyInfos
        private bool GetPropertyList(string category, out propDictionary_t propDictionaryEntry)
        {
            // The out parameter must be assigned on every path; all-null arrays are what callers
            // get when the method returns false.
            propDictionaryEntry.propNamesArray = null;
            propDictionaryEntry.propValuesArray = null;
            propDictionaryEntry.propInfoArray = null;
            propDictionaryEntry.resetableArray = null;
            try
            {
                // Search for property category list in the cache
                if (propNamesByCategoryDictionary.ContainsKey(category))
                {
                    // Returns a copy of the cached struct, but its arrays are the same array
                    // objects as those in the cache.
                    propDictionaryEntry = propNamesByCategoryDictionary[category];
                    return true;
                }
                // Use reflection to retrieve all property names for a particular category
                List<Object> propNameList = new List<Object>();
                List<PropertyInfo> propInfoList = new List<PropertyInfo>();
                List<bool> resetableInfoList = new List<bool>();
                // GetType() is the runtime type, so properties declared by derived classes are
                // included.
                foreach (PropertyInfo pi in GetType().GetProperties()) {
                    Object[] attributes = pi.GetCustomAttributes(false);
                    bool categoryFound = false, resetableFound = false;
                    foreach (Object attr in attributes) {
                        // Only an exact CategoryAttribute counts; a subclass of it would not be
                        // matched.
                        if (attr.GetType() == typeof(CategoryAttribute)) {
                            // A category string may name several categories separated by ';':
                            // "Configuration;Options" is found both for "Configuration" and for
                            // "Options".
                            string[] parts = ((CategoryAttribute)attr).Category.Split(new char[] { ';' });
                            if (parts.Contains(category))
                                categoryFound = true;
                        }
                        if (attr.GetType() == typeof(Resetable))
                            resetableFound = true;
                    }
                    if (categoryFound) {
                        propNameList.Add(pi.Name);
                        propInfoList.Add(pi);
                        resetableInfoList.Add(resetableFound);
                    }
                }
                if (propNameList.Count > 0)
                {
                    // Fill in arrays
                    propDictionaryEntry.propNamesArray = propNameList.ToArray();
                    // Allocated empty with one slot per name; the slots are filled by the wrapper
                    // in GetPropertyValues.
                    propDictionaryEntry.propValuesArray = new Object[propNameList.Count];
                    propDictionaryEntry.propInfoArray = propInfoList.ToArray();
                    propDictionaryEntry.resetableArray = resetableInfoList.ToArray();
                    // Add property name list to cache
                    propNamesByCategoryDictionary.Add(category, propDictionaryEntry);
                    return true;
                }
                else
                {
                    // No property list found for category -> Set an error
                    lastHResult = -1;
                    // A category with no tagged property is reported as failure with HResult -1
                    // and nothing is cached.
                    lastErrorString = "There are no properties of the given category: \"" + category + "\"";
                    return false;
                }
            }
            catch (Exception e)
            {
                lastHResult = -1;
                lastErrorString = e.Message;
                return false;
            }
        }

        // This function is used for fetching only one single property from the Framework DLL
        public bool GetPropertyValue<TValue>(Expression<Func<TValue>> propertyExpressionTree) {
            try
            {
                // A field or non-property member gives pi null, and the method returns false
                // without setting any error text.
                PropertyInfo pi = ((MemberExpression)propertyExpressionTree.Body).Member as PropertyInfo;
                Object resGetProperty = new Object();
                Object propData = new Object();
                if (pi != null) {
                    // A zero return from the wrapper is treated as success; on a nonzero return
                    // the method returns false and leaves lastHResult and lastErrorString
                    // unchanged.
                    if (solneniaOLEWrapper.GetPropertyData(pi.Name, handle, ref resGetProperty, ref propData) == 0) {
                        try
                        {
                            pi.SetValue(this, resGetProperty, null);
                        }
                        catch (Exception e)
                        {
                            // Only for this HResult is the value retried as a string: a DateTime
                            // becomes "dd.MM.yy HH:mm:ss" (two-digit year, 24-hour clock, no
                            // milliseconds), anything else its ToString(). Exceptions with other
                            // HResults are swallowed here and the method still returns true; if
                            // the string retry fails, the outer catch records the error and
                            // returns false.
                            if (e.HResult == -2147024809)
                            {
                                if (resGetProperty != null && resGetProperty.GetType() == typeof(DateTime))
                                {
                                    DateTime dt = Convert.ToDateTime(resGetProperty);
                                    pi.SetValue(this, dt.ToString("dd.MM.yy HH:mm:ss"), null);
                                }
                                else
                                    pi.SetValue(this, resGetProperty.ToString(), null);
                            }
                        }
                        return true;
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                lastHResult = -1;
                lastErrorString = e.Message;
                return false;
            }
        }

        // This function is used for fetching a list of properties from the Framework DLL
        public bool GetPropertyValues(string category) {
            // Starts true and is cleared by any failing property, but the loop keeps going, so the
            // other properties are still assigned.
            bool retVal = true;
            propDictionary_t propDictionaryEntry = new propDictionary_t();
            // Starts at -1 so the catch block can tell whether the failure happened before or
            // inside the loop.
            int index = -1;
            try
            {
                // Search for property category list
                if (GetPropertyList(category, out propDictionaryEntry))
                {
                    Object resGetProperty = null;
                    // Names go in by value, values come back by ref in the same order, and
                    // resGetProperty receives one status per name, which must be enumerable when
                    // the call returns 0.
                    if (solneniaOLEWrapper.GetPropertyData(propDictionaryEntry.propNamesArray, handle, ref propDictionaryEntry.propValuesArray, ref resGetProperty) == 0)
                    {
                        // Replaced before the statuses are read, so errors from an earlier call
                        // are dropped.
                        propertiesWithError = new List<CHFBPropertyError> ();
                        // Process the result of the getPropertyValue set
                        foreach (Object retVal_index in (IEnumerable)resGetProperty)
                        {
                            index++;
                            // A status must be a boxed int to unbox here; a nonzero status is
                            // recorded, yet the value below is still assigned. Example: statuses
                            // {0, 5, 0} record one error (5, second name, "") and the method
                            // returns false with all three values set.
                            if (retVal_index != null && !((int)retVal_index == 0))
                            {
                                // Error value for getPropertyValue returned by MarshalByValue primitive type object
                                propertiesWithError.Add(new CHFBPropertyError((int)retVal_index, propDictionaryEntry.propNamesArray[index].ToString(), ""));
                                // The DataValues are not reliable; the user has to check the error
                                retVal = false;
                            }
                            try
                            {
                                // The cached PropertyInfo order matches the order of names sent,
                                // so index selects the value the wrapper returned for that name.
                                propDictionaryEntry.propInfoArray[index].SetValue(this, propDictionaryEntry.propValuesArray[index], null);
                            }
                            catch (Exception e)
                            {
                                if (e.HResult == -2147024809)
                                {
                                    // Same string fallback as GetPropertyValue, but DateTime
                                    // values keep milliseconds via ".fff"; a null value here
                                    // throws into the outer catch.
                                    if (propDictionaryEntry.propValuesArray[index].GetType() == typeof(DateTime))
                                    {
                                        DateTime dt = Convert.ToDateTime(propDictionaryEntry.propValuesArray[index]);
                                        propDictionaryEntry.propInfoArray[index].SetValue(this, dt.ToString("dd.MM.yy HH:mm:ss.fff"));
                                    }
                                    else
                                        propDictionaryEntry.propInfoArray[index].SetValue(this, propDictionaryEntry.propValuesArray[index].ToString());
                                }
                            }
                        }
                    }
                    else
                    {
                        // The wrapper rejected the whole call, so its own error state is copied
                        // into this object.
                        lastHResult = solneniaOLEWrapper.Last_COM_HResult;
                        lastErrorString = solneniaOLEWrapper.LastErrorString;
                        retVal = false;
                    }
                }
                else
                    retVal = false;
            }
            catch (Exception e)
            {
                lastHResult = -1;
                // When the failure is tied to one property, the message names it and its value,
                // e.g. "Member  name: Name ; Value = X ; Message = ...".
                if ((index >= 0) && (index < propDictionaryEntry.propNamesArray.Length))
                    lastErrorString = "Member  name: " + propDictionaryEntry.propInfoArray[index].Name + " ; Value = " + propDictionaryEntry.propValuesArray[index] + " ; Message = " + e.Message;
                else
                    lastErrorString = e.Message;
                retVal = false;
            }
            return retVal;
        }

        // Writes configuration properties to the Framework DLL, sets the value locally and sends the PropertyValueChanged event if fireChangeEvent is true
            public bool ValidatePropertyValue<TValue>(bool fireChangeEvent, Expression<Func<TValue>> propertyExpressionTree, Object propValue) {
            bool retVal = false;
            try
            {
                PropertyInfo pi = ((MemberExpression)propertyExpressionTree.Body).Member as PropertyInfo;
                if (pi != null)
                {
                    // Check if the property has the Category attribute so that the property will be written to the device also
                    Object[] attributes = pi.GetCustomAttributes(false);
                    bool configAttributeFound = false, valueSetSuccessfully = false;
                    foreach (Object attr in attributes)
                    {
                        if (attr.GetType() == typeof(CategoryAttribute))
                        {
                            // Compares the whole category string, so a combined value such as
                            // "Configuration;Options" does not count here although GetPropertyList
                            // would match it.
                            if (((CategoryAttribute)attr).Category == "Configuration" || ((CategoryAttribute)attr).Category == "Options")
                                configAttributeFound = true;
                        }
                    }
                    if (configAttributeFound)
                    {
                        // Set property value in Framework DLL
                        if (SetSinglePropertyValueAtVelriRo(pi.Name, propValue))
                            valueSetSuccessfully = true;
                    }
                    else
                    {
                        // not writeable attribute found means: no need to write the property to the device; no error as well
                        valueSetSuccessfully = true;
                    }
                    if (valueSetSuccessfully)
                    {
                        // Set property value locally
                        pi.SetValue(this, propValue, null);
                        // Passing false lets a caller update the value without notifying
                        // subscribers.
                        if (fireChangeEvent && PropertyValueChanged != null)
                            PropertyValueChanged(this, new PropertyValueChangedEventArgs(pi, drvObjectID, Name));
                        retVal = true;
                    }
                    else
                        retVal = false;
                }
                else
                    retVal = false;

            }
            catch (Exception e)
            {
                lastHResult = -1;
                lastErrorString = e.Message;
                retVal = false;
            }
            return retVal;
        }

        // Sets property value only in the local class and sends the PropertyValueChanged event
        public bool SetPropertyValue<TValue>(Expression<Func<TValue>> propertyExpressionTree, Object propValue) {
            // Assigns locally only, with no wrapper call, and raises PropertyValueChanged whenever
            // it has subscribers; a non-property expression returns false with no error text.
            bool retVal = false;
            try
            {
                PropertyInfo pi = ((MemberExpression)propertyExpressionTree.Body).Member as PropertyInfo;
                if (pi != null)
                {
                    // Set property value locally
                    pi.SetValue(this, propValue, null);
                    if (PropertyValueChanged != null)
                        PropertyValueChanged(this, new PropertyValueChangedEventArgs(pi, drvObjectID, Name));
                    retVal = true;
                }
            }
            catch (Exception e)
            {
                lastHResult = -1;
                lastErrorString = e.Message;
                retVal = false;
            }
            return retVal;
        }

        // Sets every single property separately
        public bool SetSinglePropertyValueAtVelriRo(String propName, Object propData)
        {
            // Wraps the one name and value into one-element arrays so single writes go through the
            // same result handling as bulk writes.
            Object[] propertyNamesArray = new Object[1];
            Object[] propertyDataArray = new Object[1];
            propertyNamesArray[0] = propName;
            propertyDataArray[0] = propData;
            return SetMultiplePropertiesValueAtVelriRo(propertyNamesArray, propertyDataArray);
        }

        // Sets multiple properties at the same time
        public bool SetMultiplePropertiesValueAtVelriRo(Object[] properties, Object[] propertyData) {
            // properties and propertyData are parallel arrays; local property values are not
            // touched here. The method has no try/catch, so an exception (for example a status
            // that is not a boxed int) reaches the caller; ValidatePropertyValue and
            // ResetPropertyValues catch it, SetSinglePropertyValueAtVelriRo does not.
            bool retVal = true;
            Object setPropertyResult = null;
            Object[] PropertyErrorParameter = null;
            if (solneniaOLEWrapper.SetPropertyData(handle , properties, propertyData, ref PropertyErrorParameter, ref setPropertyResult) == 0)
            {
                // Process the result of the setPropertyValue set
                IEnumerator enumerator = ((IEnumerable)setPropertyResult).GetEnumerator();
                var index = -1;
                propertiesWithError = new List<CHFBPropertyError>();

                while (enumerator.MoveNext())
                {
                    index++;
                    if (enumerator.Current != null && !((int)enumerator.Current == 0))
                    {
                        // Error value for setPropertyValue returned by MarshalByValue primitive type object
                        propertiesWithError.Add(new CHFBPropertyError((int)enumerator.Current, properties[index].ToString(), (PropertyErrorParameter == null || PropertyErrorParameter.Count () <= index) ? "" : (PropertyErrorParameter[index] != null) ? PropertyErrorParameter[index].ToString() : ""));
                        // The DataValues are not reliable; the user has to check the error
                        retVal = false;
                    }
                }
            }
            else
            {
                // A failed wrapper call leaves propertiesWithError as the previous call left it.
                lastHResult = solneniaOLEWrapper.Last_COM_HResult;
                lastErrorString = solneniaOLEWrapper.LastErrorString;
                retVal = false;
            }
            return retVal;
        }

        // Sets all resetable properties in a given category to 0
        public bool ResetPropertyValues(string category)
        {
            // Works in two passes, counting then filling, so the arrays are sized exactly.
            // Example: flags {true, false, true, false} give a length of 2, the first and third
            // names, and data {0, 0}. Each value is a boxed int 0 whatever the property type, and
            // local property values are not changed.
            propDictionary_t propDictionary;
            try
            {
                if (GetPropertyList(category, out propDictionary))
                {
                    // Count number of Resetable properties in property category list
                    int index = 0, resetableArrayLength = 0;
                    for (index = 0; index < propDictionary.propNamesArray.Count(); index++)
                    {
                        if (propDictionary.resetableArray[index])
                            resetableArrayLength++;
                    }
                    // A category with properties but none marked Resetable is an error, not an
                    // empty success.
                    if (resetableArrayLength == 0)
                    {
                        // Not a resetable property category found -> Set an error
                        lastHResult = -1;
                        lastErrorString = "There are no resetable attributes in the given category: " + category;
                        return false;
                    }
                    // Fill Resetable properties into arrays
                    Object[] properties = new Object[resetableArrayLength];
                    Object[] propertyData = new Object[resetableArrayLength];
                    var indexR = 0;
                    for (index = 0; index < propDictionary.propNamesArray.Count(); index++)
                    {
                        if (propDictionary.resetableArray[index])
                        {
                            properties[indexR] = propDictionary.propNamesArray[index];
                            propertyData[indexR] = 0;
                            indexR++;
                        }
                    }
                    // Set all Resetable properties to 0 at Framework DLL
                    return this.SetMultiplePropertiesValueAtVelriRo(properties, propertyData);
                }
                // GetPropertyList has already set the error state for this case.
                return false;
            }
            catch (Exception e)
            {
                // Exception occurred
                lastHResult = -1;
                lastErrorString = e.Message;
                return false;
            }
        }
        
        /// <summary>
        /// Adds to the destination's existing subscribers without removing any, so calling this
        /// twice makes each handler run twice.
        /// </summary>
        public void CopyEventSubscribers(CHFBObjectBase destObject)
        {
            // Copy all event subscribers from the current object to the destObject
            destObject.PropertyChanged += this.PropertyChanged;
            destObject.PropertyValueChanged += this.PropertyValueChanged;
            destObject.ObjectsNameChanged += this.ObjectsNameChanged;
            destObject.ObjectListChanged += this.ObjectListChanged;
        }

        /// <summary>
        /// Raises PropertyValueChanged for a property without changing its value; a non-property
        /// expression raises nothing.
        /// </summary>
        public void OnPropertyValueChanged<TValue>(Expression<Func<TValue>> propertyExpressionTree)
        {
            try
            {
                PropertyInfo pi = ((MemberExpression)propertyExpressionTree.Body).Member as PropertyInfo;
                if (pi != null)
                {
                    if (PropertyValueChanged != null)
                        PropertyValueChanged(this, new PropertyValueChangedEventArgs(pi, drvObjectID, Name));
                }
            }
            catch (Exception e)
            {
                lastHResult = -1;
                lastErrorString = e.Message;
            }
        }

        /// <summary>
        /// An exception from a handler is caught and recorded; handlers later in the invocation
        /// list are not called.
        /// </summary>
        public void OnObjectListChanged(ObjectListChangedEventArgs.Action action, UInt32 objectID, UInt32 previousObjectID, UInt32 nextObjectID)
        {
            try
            {
                if (ObjectListChanged != null)
                    ObjectListChanged(this, new ObjectListChangedEventArgs(action, objectID, previousObjectID, nextObjectID));
            }
            catch (Exception e)
            {
                lastHResult = -1;
                lastErrorString = e.Message;
            }
        }

        /// <summary>
        /// Only raises the event; it does not change objectName, and handler exceptions are
        /// recorded rather than thrown.
        /// </summary>
        public void OnObjectNameChanged(string nameOld, string nameNew)
        {
            // Call onObjectNameChanged event handler
            try
            {
                if (ObjectsNameChanged != null)
                    ObjectsNameChanged(this, new ObjectsNameChangedEventArgs(nameOld, nameNew));
            }
            catch (Exception e)
            {
                lastHResult = -1;
                lastErrorString = e.Message;
            }
        }

        /// <summary>
        /// Requires that a non-empty list holds an entry whose Handle equals newHandle; it reports
        /// that entry's drvObjectID with its neighbours' IDs, using 0 where there is no neighbour.
        /// Example: IDs [1, 2, 3] and newHandle matching the middle entry give Add(2, 1, 3);
        /// matching the first gives Add(1, 0, 2). A null or empty list reports Clear(0, 0, 0).
        /// </summary>
        protected void SendObjectListChangeEvent(List<CHFBObjectBase> list, int newHandle)
        {
            if (list != null && list.Count > 0) {
                int index = list.FindIndex(X => X.Handle == newHandle);
                CHFBObjectBase previousObject = list.ElementAtOrDefault(index - 1);
                CHFBObjectBase nextObject = list.ElementAtOrDefault(index + 1);
                UInt32 newDriverID = list.ElementAtOrDefault(index).drvObjectID;
                UInt32 previousDriverID = (UInt32)(previousObject != null ? previousObject.drvObjectID : 0);
                UInt32 nextDriverID = (UInt32)(nextObject != null ? nextObject.drvObjectID : 0);
                OnObjectListChanged(ObjectListChangedEventArgs.Action.Add, newDriverID, previousDriverID, nextDriverID);
            } else {
                OnObjectListChanged(ObjectListChangedEventArgs.Action.Clear, 0, 0, 0);
            }
        }

        // This enumeration provides objects for setting the insertion position
        public enum Add_Positions
        {
            above,
            below,
            end
        }

    }
}
