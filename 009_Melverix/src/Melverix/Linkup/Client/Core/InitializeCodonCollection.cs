/*
 * Ordered list of initialization codons, with nothing added to Collection.
 */
using System.Collections.ObjectModel;

namespace Melverix.Linkup.Client.Core;

/// <summary>
/// 初始化信息集合类
/// </summary>
public class InitializeCodonCollection : Collection<InitializeCodon>
{
    public InitializeCodonCollection()
    {

    }
}
