using S7200engine.RunTime.Instructions;
using S7200engine.RunTime;
using Microsoft.VisualC;

namespace S7200engine
{
}
