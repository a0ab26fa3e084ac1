/*
 * Payload of InitializeEvent, carrying one initialization codon fixed at construction.
 */
namespace Melverix.Linkup.Client.Core;

/// <summary>
/// 初始化事件参数
/// </summary>
public class InitializeEventArgs
{
	public InitializeCodon Codon { get; private set; }

    public InitializeEventArgs(InitializeCodon codon)
    {
        this.Codon = codon;
    }
}
