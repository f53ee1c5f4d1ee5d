// VelteTix.Core in use: a hash, an encrypted round trip, the priority queue and a log line.
using System;
using VelteTix.Core.Cryptography;
using VelteTix.Core.DataStructures;
using VelteTix.Core.Services;

static class Program
{
    static void Main()
    {
        Console.WriteLine("SHA-256 of \"abc\": " + Hashing.ComputeSHA256Hash("abc"));

        // Encrypt is given only the plaintext, so any key material comes from inside
        // SymmetricAESEncryption, and Decrypt yields "meet at noon" again only if it uses the
        // same.
        string cipher = SymmetricAESEncryption.Encrypt("meet at noon");
        Console.WriteLine("AES encrypted \"meet at noon\": " + cipher);
        Console.WriteLine("AES decrypted: " + SymmetricAESEncryption.Decrypt(cipher));

        // Two tasks share priority 1, so which of them comes out first depends on how the queue
        // breaks ties.
        var queue = new PriorityQueueManagedSpecialized<int, PrioritizedValue<int, string>>();
        foreach (var (priority, task) in new[] { (3, "file"), (1, "call client"), (2, "review"), (1, "sign") })
            queue.Enqueue(new PrioritizedValue<int, string>(priority, task));
        Console.Write("Priority queue serves:");
        while (queue.Count > 0) Console.Write(" [" + queue.Dequeue().Value + "]");
        Console.WriteLine();

        // The 4 is a literal matching the four tuples queued above, not a count taken from the
        // loop.
        Logger.For("CoreExample").InfoFormat("example finished with {0} tasks served", 4);
    }
}
