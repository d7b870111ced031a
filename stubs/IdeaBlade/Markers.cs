// Stands in for IdeaBlade (DevForce classic) persistence: namespaces the program imports but takes nothing from.
namespace IdeaBlade.Core
{
    /// <summary>Marks the namespace; nothing in it is used.</summary>
    public static class IdeaBladeCoreMarker { }
}

namespace IdeaBlade.Linq
{
    /// <summary>Marks the namespace; nothing in it is used.</summary>
    public static class IdeaBladeLinqMarker { }
}

namespace IdeaBlade.EntityModel
{
    /// <summary>Marks the namespace; nothing in it is used.</summary>
    public static class IdeaBladeEntityModelMarker { }
}

namespace IdeaBlade.Rdb
{
    /// <summary>Marks the namespace; nothing in it is used.</summary>
    public static class IdeaBladeRdbMarker { }
}

namespace IdeaBlade.Tasks
{
    /// <summary>Marks the namespace; nothing in it is used.</summary>
    public static class IdeaBladeTasksMarker { }
}

namespace IdeaBlade.Application
{
    /// <summary>Marks the namespace; nothing in it is used.</summary>
    public static class IdeaBladeApplicationMarker { }
}

namespace IdeaBlade.Validation
{
    /// <summary>Marks the namespace; nothing in it is used.</summary>
    public static class IdeaBladeValidationMarker { }
}

namespace IdeaBlade.Util.Validation
{
    /// <summary>Marks the namespace; nothing in it is used.</summary>
    public static class IdeaBladeUtilValidationMarker { }
}
