/*
 * Contract for a form to refresh itself from an object, given the request type and a request
 * option that may be null.
 */
using IxroTra;
using static Userinterface.OnlineThreadRequestQueue;

namespace Userinterface
{
    interface IFormUpdate
    {
        void UpdateFormWithData(CHFBObjectBase solneniaObject, OnlineThreadRequestQueue.OnlineRequest.OnlineRequestType requestType, OnlineRequest.OnlineRequestOption? option);
    }

}
