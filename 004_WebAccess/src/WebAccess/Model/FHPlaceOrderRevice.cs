/*
 * Plain holder for three text fields: winorlose, notsettled and money.
 */
using Newtonsoft.Json;

namespace WebAccess.Model
{
    class FHPlaceOrderRevice
    {
     public string winorlose;
     public string notsettled;  
     public string money;
    }
}
