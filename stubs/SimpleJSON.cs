// Stand-in for the SimpleJSON library: src/ names its namespace and uses none of it.
namespace SimpleJSON
{
}
