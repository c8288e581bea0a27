/*
 * Property bag describing one UI control; Description, Content, PageID and Parameters are typed as
 * object, so each can hold a value of any type.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Brivetia.SiteTech.UI.Views.Config_IO.Model
{
    public class UIControl
    {

        public object Description { get; set; }
        public object Content { get; set; }
        public string Type { get; set; }
        public string DynamicNextPage { get; set; }
        public string Title { get; set; }
        public object PageID { get; set; }
        public int Steps { get; set; }
        public int ParamId { get; set; }
        public object Parameters { get; set; }
    }
}
