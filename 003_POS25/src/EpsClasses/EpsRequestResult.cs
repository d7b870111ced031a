/*
 * Holds the outcome of a card request: the card response, a list of new persistence entities, and
 * a flag for printing a chit when the request is not approved.
 */
using IdeaBlade.Persistence;
using RT2_5.Models;

namespace POS2_5.EpsClasses
{
    public class EpsRequestResult
    {
        public EpsCardResponse EpsCardResponse { get; set; } = new EpsCardResponse();
        public EntityList<Entity> NewEntities { get; set; } = new EntityList<Entity>();
        public bool PrintEpsChitOnNonApprove {get; set;} = false;
        
        public EpsRequestResult()
        {
            NewEntities = new EntityList<Entity>();
        }
    }
}
