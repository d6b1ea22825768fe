/*
 * Runs async work one caller at a time: a single-slot SemaphoreSlim is awaited before each worker
 * and released in finally, even if the worker throws.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

public class SemaphoreLocker
{
    private readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);

    public async Task LockAsync(Func<Task> worker)
    {
        await _semaphore.WaitAsync();
        try
        {
            await worker();
        }
        finally
        {
            _semaphore.Release();
        }
    } //LockAsync
} //SemaphoreLocker
