/*
 * Depth-first topological sort that places each item after all of its dependencies. visited maps
 * an item to true while its dependencies are being walked and to false once it has been added, so
 * meeting an item still marked true means a cycle and throws UserFriendlyException. Example: A
 * depends on B and B on C; source [A, C] gives [C, B, A], with C added only once. Dependencies
 * that are not in source are still added to the result.
 */
using System;
using System.Collections.Generic;
using Volo.Abp;

namespace IxvoLio.Abp.LowCode;

public class TopologicalSort
{
    /// <summary>
    /// Items are keyed by T's default equality, so duplicates in source are emitted once.
    /// </summary>
    public static IList<T> Sort<T>(IEnumerable<T> source, Func<T, IEnumerable<T>> getDependencies)
    {
        var sorted = new List<T>();
        // key 表示是否已经访问过，value 表示是否正在访问中 
        var visited = new Dictionary<T, bool>();
        foreach (var item in source)
        {
            Visit(item, getDependencies, sorted, visited);
        }

        return sorted;
    }

    private static void Visit<T>(T item, Func<T, IEnumerable<T>> getDependencies, List<T> sorted, Dictionary<T, bool> visited)
    {
        // 尝试获取已访问的标记
        if (visited.TryGetValue(item, out var inProcess))
        {
            // A finished item, marked false, is skipped without being added again.
            if (inProcess)
            {
                throw new UserFriendlyException("Cyclic dependency found.");
            }
        }
        else
        {
            // 将字段标记为已访问
            visited[item] = true;
            // A null dependency list counts as none, and recursion depth grows with the longest
            // dependency chain.
            var dependencies = getDependencies(item);
            if (dependencies != null)
            {
                foreach (var dependency in dependencies)
                {
                    Visit(dependency, getDependencies, sorted, visited);
                }
            }
            
           
            // 标记为未访问中
            visited[item] = false;
            // 添加到查询结果中
            sorted.Add(item);
        }
    }
}
