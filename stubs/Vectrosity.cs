// Stand-in for the Vectrosity line-drawing package: GamePlayManager names its namespace and uses
// nothing of it.
namespace Vectrosity
{
}
