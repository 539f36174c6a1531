// CamFoo.Books.cs imports these namespaces and uses nothing of them: each needs only to exist.
namespace LandeVelDataType { class Placeholder { } }
namespace PKFxTools { class Placeholder { } }
namespace Throwbox { class Placeholder { } }
