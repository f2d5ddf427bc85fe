/*
 * Pairs a SaveResult with a flag recording a connection lost during the save.
 */
using EntityServices.Data;
using IdeaBlade.Persistence;
using RT2_5.Models;

namespace RT_WebModule
{
    public class SaveResultWrapper
    {
        public SaveResult SaveResult { get; set; }
        public bool ConnectionLostDurringSave { get; set; }
    }
}
